/*
 * Fills three list views on a settings page with module inventory data: software package versions,
 * module descriptions, and installed hardware options. The constructor looks up four string
 * settings from the top folder and seeds them from the entry assembly's attribute, the executing
 * assembly's version, and the command-line parser; the row builders later read these values.
 * Page_Load requests the ModuleInventory instrument interface, renders it once, and subscribes to
 * NotifyObjectChanged so every later change rebuilds all three lists, while Dispose detaches that
 * handler and releases the interface. Each update clears a backing collection and its list view,
 * appends rows through the add helpers, then copies only a capped number of leading rows into the
 * visible list.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Kernos.Globalization;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;


namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
        /// <summary>
        /// A settings page with three list-view sections. The base class supplies the row
        /// collections and controls, and this class decides which rows go into them and in what
        /// order.
        /// </summary>
        public class PageModuleInformations : PageModuleInformationsBase
    {
        /// <summary>
        /// String settings for the page, looked up by key in the constructor. The software and
        /// module-description row builders read their Value when rows are built, so these must be
        /// assigned before any update runs.
        /// </summary>
        private SettingElementString m_InstallVersionSetting = null;
        private SettingElementString m_SuiVersionSetting     = null;
        private SettingElementString m_IpAdressSetting       = null;
        private SettingElementString m_SlotIdSetting         = null;


        /// <summary>
        /// Handle from InstrumentInterface.Request, set in Page_Load. It stays null if the page
        /// never loads or the request fails, which is why Dispose checks it before unsubscribing
        /// and releasing.
        /// </summary>
        private InstrumentInterface m_moduleInventory = null;

        private IContainer components = null;
                

        /// <summary>
        /// Runs only the designer setup, so the four setting fields stay null here. The row
        /// builders that read those settings depend on the constructor that takes a top folder.
        /// </summary>
        public PageModuleInformations()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Calls the base constructor with the folder and page position, runs designer setup, then
        /// binds the four settings and gives them initial values.
        /// </summary>
        public PageModuleInformations(TopFolder topFolderInstance, uint PagePosIndex)
        :base (topFolderInstance, PagePosIndex)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

        
            // A NullReferenceException anywhere in this block ends it quietly, and the assignments
            // after that point are skipped. For example, Attribute.GetCustomAttribute returns null
            // when the entry assembly lacks the attribute, so the SUI version, IP and slot values
            // would stay unassigned.
            try
            {
                // The same folder index is used for all four lookups. PagePosIndex selects this
                // page within that folder, and the string key selects the element.
                const int TOP_FOLDER_POS_INDEX = 13;

                m_InstallVersionSetting = (SettingElementString)topFolderInstance.GetSettingsElement(
                    TOP_FOLDER_POS_INDEX, PagePosIndex, "InstalledSoftwarePackage_InstallVersion");

                m_SuiVersionSetting = (SettingElementString)topFolderInstance.GetSettingsElement(
                    TOP_FOLDER_POS_INDEX, PagePosIndex, "InstalledSoftwarePackage_SuiVersion");

                m_IpAdressSetting = (SettingElementString)topFolderInstance.GetSettingsElement(
                    TOP_FOLDER_POS_INDEX, PagePosIndex, "ModuleDescription_IPAddress");

                m_SlotIdSetting = (SettingElementString)topFolderInstance.GetSettingsElement(
                    TOP_FOLDER_POS_INDEX, PagePosIndex, "ModuleDescription_SlotId");


                // The install version comes from an assembly-level attribute on the process's
                // entry assembly. It does not come from this library's own assembly.
                InstallationPackageVersionAttribute attribute = 
                    (InstallationPackageVersionAttribute)Attribute.GetCustomAttribute(Assembly.GetEntryAssembly(),
                    typeof (InstallationPackageVersionAttribute));

                m_InstallVersionSetting.Value = attribute.InstallationPackageVersion;
                m_SuiVersionSetting.Value     = Assembly.GetExecutingAssembly().GetName().Version.ToString();

                CommandLineParserBase commandLineParser = CommandLineParserBase.Instance;

                // The IP setting is overwritten only when no shell is present and the parser's
                // address differs from the empty string. Otherwise the setting keeps the value it
                // already held.
                if (commandLineParser != null &&
                    !commandLineParser.IsShellPresent &&
                     commandLineParser.IpAddress != string.Empty)
                {
                    m_IpAdressSetting.Value = commandLineParser.IpAddress;
                }

                // Zero counts as a valid slot and is written as "0". Only negative values leave
                // the setting unchanged. For example, SlotId 3 becomes "3".
                if (commandLineParser != null &&
                    commandLineParser.SlotId >= 0)
                {
                    m_SlotIdSetting.Value = commandLineParser.SlotId.ToString();
                }
            }
            catch(NullReferenceException)
            {
            }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup runs only on an explicit Dispose. A finalizer call skips straight to
            // the base.
            if(disposing)
            {
                if(m_moduleInventory != null)
                {
                    // Removes the same handler that Page_Load added. A new delegate instance for
                    // the same method on the same target removes the earlier subscription.
                    m_moduleInventory.NotifyObjectChanged -= new EventHandler(m_moduleInventory_NotifyObjectChanged);
                    InstrumentInterface.Release(m_moduleInventory);
                }
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Event Callbacks

        /// <summary>
        /// Loads the page by binding to the instrument's module inventory and rendering it.
        /// </summary>
        protected override void Page_Load(object sender, EventArgs e)
        {
            // Does nothing while the application singleton is shutting down. In that case no
            // interface is requested and no handler is attached.
            if (!SuiBase.Instance.Disposing)
            {
                base.Page_Load(sender, e);

                // The cast requires the application singleton to be an Application8100; any other
                // type throws InvalidCastException here. Request may return null, and both uses
                // below check for that.
                m_moduleInventory = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, "/Instrument8100/ModuleInventory");

                // Renders the current inventory before subscribing, so the lists are filled
                // without waiting for the first change notification.
                if (m_moduleInventory != null)
                    updateModuleInformation((IModuleInventory)m_moduleInventory.InterfaceInstance);

                if (m_moduleInventory != null)
                    m_moduleInventory.NotifyObjectChanged += new EventHandler(m_moduleInventory_NotifyObjectChanged);
            }
        }
        #endregion Event Callbacks

        #region Setup methods

        /// <summary>
        /// Appends the rows for one hardware option. SFP options use ten rows per device, other
        /// options use four, and a blank ListViewItem separates consecutive devices but does not
        /// follow the last one. A null option adds one four-row placeholder block of "---" values
        /// and nothing else.
        /// </summary>
        private void addDeviceItem(IHardwareOption hardwareOption)
        {
            if (hardwareOption == null)
            {
                this.addDeviceType(null, null);
                return;
            }

            EDeviceType deviceType = hardwareOption.DeviceType;

            // For SFP options, DeviceList must actually be an SfpDeviceList, or the cast below
            // throws InvalidCastException. Example: three SFP devices give 3 × 10 rows plus 2
            // separators, which is 32 rows.
            if (deviceType == EDeviceType.SFP)
            {
                SfpDeviceList deviceList = (SfpDeviceList)hardwareOption.DeviceList;
                for (int i = 0; i < deviceList.Count; i++)
                {
                    this.addSfpDeviceType(hardwareOption.DeviceName, deviceList[i]);

                    // Add identification lines
                    if ((i < deviceList.Count - 1))
                        m_installedHardwareOptions.Add(new ListViewItem());
                }

                return;
            }

            // For non-SFP options, each entry is cast to IDevice. An option with an empty device
            // list adds no rows at all.
            IDeviceList pluggableDeviceList = hardwareOption.DeviceList;
            for (int i = 0; i < pluggableDeviceList.Count; i++)
            {
                this.addDeviceType(hardwareOption.DeviceName, (IDevice)pluggableDeviceList[i]);

                // Add identification lines
                if ((i < pluggableDeviceList.Count - 1))
                    m_installedHardwareOptions.Add(new ListViewItem());
            }
        }

        /// <summary>
        /// Appends ten three-column rows for one SFP device. Column 0 holds the device name on the
        /// first row only, column 1 a translated label, and column 2 the device value, or "---"
        /// when the device is null.
        /// </summary>
        private void addSfpDeviceType(string deviceName, ISfpDevice sfpDevice)
        {
            Translator translator = SuiBase.Instance.ProtocolTranslator;

            string[] hardwareOptionStrings = new String[3];

            // Placeholder used when no device name is given, e.g. for the empty-inventory block.
            hardwareOptionStrings[0] = "---";
            if (deviceName != null)
                hardwareOptionStrings[0] = deviceName;

            hardwareOptionStrings[1] = translator.GetString("Protocol.ModuleInformations.ModuleId");
            hardwareOptionStrings[2] = "---";
            if(sfpDevice != null)
                hardwareOptionStrings[2] = sfpDevice.HostingModuleShortName;

            ListViewItem newItem = new ListViewItem(hardwareOptionStrings);

            m_installedHardwareOptions.Add(newItem);

            hardwareOptionStrings = new String[3];

            // Column 0 is left empty on the following rows so they read as belonging to the name
            // shown in the first row.
            hardwareOptionStrings[0] = "";
            hardwareOptionStrings[1] = translator.GetString("Protocol.Commun.PortNumber");
            hardwareOptionStrings[2] = "---";
            if(sfpDevice != null)
                hardwareOptionStrings[2] = sfpDevice.PortNumber;

            newItem = new ListViewItem(hardwareOptionStrings);

            m_installedHardwareOptions.Add(newItem);


            hardwareOptionStrings = new String[3];

            hardwareOptionStrings[0] = "";
            hardwareOptionStrings[1] = translator.GetString("Protocol.ModuleInformations.HardwareOptions.VendorName");
            hardwareOptionStrings[2] = "---";
            if(sfpDevice != null)
                hardwareOptionStrings[2] = sfpDevice.Vendor;

            newItem = new ListViewItem(hardwareOptionStrings);

            m_installedHardwareOptions.Add(newItem);


            hardwareOptionStrings = new String[3];

            hardwareOptionStrings[0] = "";
            hardwareOptionStrings[1] = translator.GetString("Protocol.ModuleInformations.HardwareOptions.PartNumber");
            hardwareOptionStrings[2] = "---";
            if(sfpDevice != null)
                hardwareOptionStrings[2] = sfpDevice.PartNumber;

            newItem = new ListViewItem(hardwareOptionStrings);

            m_installedHardwareOptions.Add(newItem);
      
            hardwareOptionStrings = new String[3];

            hardwareOptionStrings[0] = "";
            hardwareOptionStrings[1] = translator.GetString("Protocol.ModuleInformations.SerialNumber");
            hardwareOptionStrings[2] = "---";
            if(sfpDevice != null)
                hardwareOptionStrings[2] = sfpDevice.SerialNumber;

            newItem = new ListViewItem(hardwareOptionStrings);

            m_installedHardwareOptions.Add(newItem);


            hardwareOptionStrings = new String[3];

            hardwareOptionStrings[0] = "";
            hardwareOptionStrings[1] = translator.GetString("Protocol.ModuleInformations.RevisionNumber");
            hardwareOptionStrings[2] = "---";
            if(sfpDevice != null)
                hardwareOptionStrings[2] = sfpDevice.Revision;

            newItem = new ListViewItem(hardwareOptionStrings);

            m_installedHardwareOptions.Add(newItem);


            hardwareOptionStrings = new String[3];

            hardwareOptionStrings[0] = "";
            hardwareOptionStrings[1] = translator.GetString("Protocol.ModuleInformations.HardwareOptions.ConnectorType");
            hardwareOptionStrings[2] = "---";
            if(sfpDevice != null)
                hardwareOptionStrings[2] = sfpDevice.ConnectorType;

            newItem = new ListViewItem(hardwareOptionStrings);

            m_installedHardwareOptions.Add(newItem);
            

            hardwareOptionStrings = new String[3];

            hardwareOptionStrings[0] = "";
            hardwareOptionStrings[1] = translator.GetString("Protocol.Commun.Speed");
            hardwareOptionStrings[2] = "---";
            if(sfpDevice != null)
                hardwareOptionStrings[2] = sfpDevice.Speed;

            newItem = new ListViewItem(hardwareOptionStrings);

            m_installedHardwareOptions.Add(newItem);
            

            hardwareOptionStrings = new String[3];

            hardwareOptionStrings[0] = "";
            hardwareOptionStrings[1] = translator.GetString("Protocol.Commun.Type");
            hardwareOptionStrings[2] = "---";
            if(sfpDevice != null)
                hardwareOptionStrings[2] = sfpDevice.ReachType;

            newItem = new ListViewItem(hardwareOptionStrings);

            m_installedHardwareOptions.Add(newItem);


            hardwareOptionStrings = new String[3];

            hardwareOptionStrings[0] = "";
            hardwareOptionStrings[1] = translator.GetString("Protocol.Commun.Wavelength");
            hardwareOptionStrings[2] = "---";
            if(sfpDevice != null)
                hardwareOptionStrings[2] = sfpDevice.Wavelength;

            newItem = new ListViewItem(hardwareOptionStrings);

            m_installedHardwareOptions.Add(newItem);


            hardwareOptionStrings = new String[3];

            hardwareOptionStrings[0] = "";
            hardwareOptionStrings[1] = translator.GetString("Protocol.Commun.Mode");
            hardwareOptionStrings[2] = "---";
            if(sfpDevice != null)
                hardwareOptionStrings[2] = sfpDevice.FiberMode;

            newItem = new ListViewItem(hardwareOptionStrings);

            m_installedHardwareOptions.Add(newItem);
        }

        /// <summary>
        /// Appends four rows for a generic device: module id, part number, serial number and
        /// revision. With both arguments null it produces the "---" placeholder block used when an
        /// option or inventory is empty.
        /// </summary>
        private void addDeviceType(string deviceName, IDevice device)
        {
            Translator translator = SuiBase.Instance.ProtocolTranslator;

            string[] hardwareOptionStrings = new String[3];

            hardwareOptionStrings[0] = "---";
            if (deviceName != null)
                hardwareOptionStrings[0] = deviceName;

            hardwareOptionStrings[1] = translator.GetString("Protocol.ModuleInformations.ModuleId");
            hardwareOptionStrings[2] = "---";
            if(device != null)
                hardwareOptionStrings[2] = device.HostingModuleShortName;

            ListViewItem newItem = new ListViewItem(hardwareOptionStrings);

            m_installedHardwareOptions.Add(newItem);


            hardwareOptionStrings = new String[3];

            hardwareOptionStrings[0] = "";
            hardwareOptionStrings[1] = translator.GetString("Protocol.ModuleInformations.HardwareOptions.PartNumber");
            hardwareOptionStrings[2] = "---";
            if(device != null)
                hardwareOptionStrings[2] = device.PartNumber;

            newItem = new ListViewItem(hardwareOptionStrings);

            m_installedHardwareOptions.Add(newItem);
      
            hardwareOptionStrings = new String[3];

            hardwareOptionStrings[0] = "";
            hardwareOptionStrings[1] = translator.GetString("Protocol.ModuleInformations.SerialNumber");
            hardwareOptionStrings[2] = "---";
            if(device != null)
                hardwareOptionStrings[2] = device.SerialNumber;

            newItem = new ListViewItem(hardwareOptionStrings);

            m_installedHardwareOptions.Add(newItem);


            hardwareOptionStrings = new String[3];

            hardwareOptionStrings[0] = "";
            hardwareOptionStrings[1] = translator.GetString("Protocol.ModuleInformations.RevisionNumber");
            hardwareOptionStrings[2] = "---";
            if(device != null)
                hardwareOptionStrings[2] = device.Revision;

            newItem = new ListViewItem(hardwareOptionStrings);

            m_installedHardwareOptions.Add(newItem);
        }

        /// <summary>
        /// Always appends exactly four rows. The first row shows the install version in column 0
        /// and the SUI version in column 2. The other three rows show the Instrument, Firmware and
        /// Boot package versions found in the list.
        /// </summary>
        private void addSoftwarePackagesItem(ISoftwarePackageList softwarePackageList)
        {
            Translator translator = SuiBase.Instance.ProtocolTranslator;

            string[] softwarePackageStrings = new String[3];

            // Reads the settings filled by the constructor. A null Value casts to a null string
            // and shows as an empty cell.
            softwarePackageStrings[0] = (string)m_InstallVersionSetting.Value;
            softwarePackageStrings[1] = translator.GetString("Protocol.ModuleInformations.InstalledSoftwarePackages.SUIVersion");
            softwarePackageStrings[2] = (string)m_SuiVersionSetting.Value;

            ListViewItem newItem = new ListViewItem(softwarePackageStrings);

            m_installedSoftwarePackages.Add(newItem);


            int count = softwarePackageList.Count;

            // Maps each package name to its version. Hashtable.Add throws ArgumentException when
            // two packages share a name, and ArgumentNullException for a null name, ending the
            // rebuild.
            Hashtable softwarePackageHash = new Hashtable();

            for(int i=0; i<count; i++)
            {
                ISoftwarePackage softwarePackage = (ISoftwarePackage)softwarePackageList[i];
                softwarePackageHash.Add(softwarePackage.Name, softwarePackage.Version);
            }

            softwarePackageStrings = new String[3];

            softwarePackageStrings[0] = "";
            softwarePackageStrings[1] = translator.GetString("Protocol.ModuleInformations.InstalledSoftwarePackages.InstrumentVersion");
            softwarePackageStrings[2] = "---";
            // Lookups use the exact, case-sensitive keys "Instrument", "Firmware" and "Boot".
            // Packages under any other name are not shown, and an absent key leaves "---".
            if(softwarePackageHash.ContainsKey("Instrument"))
                softwarePackageStrings[2] = (string)softwarePackageHash["Instrument"];

            newItem = new ListViewItem(softwarePackageStrings);

            m_installedSoftwarePackages.Add(newItem);

            softwarePackageStrings = new String[3];

            softwarePackageStrings[0] = "";
            softwarePackageStrings[1] = translator.GetString("Protocol.ModuleInformations.InstalledSoftwarePackages.FirmwareVersion");
            softwarePackageStrings[2] = "---";
            if(softwarePackageHash.ContainsKey("Firmware"))
                softwarePackageStrings[2] = (string)softwarePackageHash["Firmware"];

            newItem = new ListViewItem(softwarePackageStrings);

            m_installedSoftwarePackages.Add(newItem);

            softwarePackageStrings = new String[3];

            softwarePackageStrings[0] = "";
            softwarePackageStrings[1] = translator.GetString("Protocol.ModuleInformations.InstalledSoftwarePackages.BootVersion");
            softwarePackageStrings[2] = "---";
            if(softwarePackageHash.ContainsKey("Boot"))
                softwarePackageStrings[2] = (string)softwarePackageHash["Boot"];

            newItem = new ListViewItem(softwarePackageStrings);

            m_installedSoftwarePackages.Add(newItem);
        }

        /// <summary>
        /// Appends seven rows per module description. The Location header row carries the module
        /// short name, followed by indented IP address and slot rows. A Description header row
        /// follows, with indented hardware revision, serial number and calibration date rows. A
        /// null description gives the same seven rows with "---" where module data would go.
        /// </summary>
        private void addModuleDescriptionItem(IModuleDescription moduleDescription)
        {
            Translator translator = SuiBase.Instance.ProtocolTranslator;

            CommandLineParserBase commandLineParser = CommandLineParserBase.Instance;

            string[] moduleDescriptionStrings = new String[3];

            moduleDescriptionStrings[0] = "---";
            if (moduleDescription != null)
                moduleDescriptionStrings[0] = moduleDescription.ModuleShortName;

            moduleDescriptionStrings[1] = translator.GetString("Protocol.Commun.Location");
            moduleDescriptionStrings[2] = "";

            ListViewItem newItem = new ListViewItem(moduleDescriptionStrings);

            m_moduleDescription.Add(newItem);


            moduleDescriptionStrings = new String[3];

            moduleDescriptionStrings[0] = "";
            // The four leading spaces indent the label so it reads as a sub-row of the Location
            // header above.
            moduleDescriptionStrings[1] = string.Format("    {0}", translator.GetString("Protocol.Commun.IPAddress"));
            // IP and slot come from the page settings, not from the description, so every
            // description block shows the same two values.
            moduleDescriptionStrings[2] = (string)m_IpAdressSetting.Value;

            newItem = new ListViewItem(moduleDescriptionStrings);

            m_moduleDescription.Add(newItem);


            moduleDescriptionStrings = new String[3];

            moduleDescriptionStrings[0] = "";
            moduleDescriptionStrings[1] = string.Format("    {0}", translator.GetString("Protocol.Commun.SlotID"));
            moduleDescriptionStrings[2] = (string)m_SlotIdSetting.Value;

            newItem = new ListViewItem(moduleDescriptionStrings);

            m_moduleDescription.Add(newItem);

   
            moduleDescriptionStrings = new String[3];

            moduleDescriptionStrings[0] = "";
            moduleDescriptionStrings[1] = translator.GetString("Protocol.Common.Description");
            moduleDescriptionStrings[2] = "";

            newItem = new ListViewItem(moduleDescriptionStrings);

            m_moduleDescription.Add(newItem);


            moduleDescriptionStrings = new String[3];

            moduleDescriptionStrings[0] = "";
            moduleDescriptionStrings[1] = string.Format("    {0}", translator.GetString("Protocol.ModuleInformations.ModuleDescription.HardwareRevision"));
            moduleDescriptionStrings[2] = "---";
            if(moduleDescription != null)
                moduleDescriptionStrings[2] = moduleDescription.Revision;

            newItem = new ListViewItem(moduleDescriptionStrings);

            m_moduleDescription.Add(newItem);


            moduleDescriptionStrings = new String[3];

            moduleDescriptionStrings[0] = "";
            moduleDescriptionStrings[1] = string.Format("    {0}", translator.GetString("Protocol.ModuleInformations.SerialNumber"));
            moduleDescriptionStrings[2] = "---";
            if(moduleDescription != null)
                moduleDescriptionStrings[2] = moduleDescription.SerialNumber;

            newItem = new ListViewItem(moduleDescriptionStrings);

            m_moduleDescription.Add(newItem);
      

            moduleDescriptionStrings = new String[3];

            moduleDescriptionStrings[0] = "";
            moduleDescriptionStrings[1] = string.Format("    {0}", translator.GetString("Protocol.ModuleInformations.ModuleDescription.CalibrationDate"));
            moduleDescriptionStrings[2] = "---";
            // The date is shown only when one is present. The unboxing cast requires the stored
            // value to be a DateTime. ToString() without a format uses the current culture's
            // general date and time pattern.
            if(moduleDescription != null &&
               moduleDescription.CalibrationDate != null)
            {
                DateTime calibrationDate = (DateTime)moduleDescription.CalibrationDate;
                moduleDescriptionStrings[2] = calibrationDate.ToString();
            }

            newItem = new ListViewItem(moduleDescriptionStrings);

            m_moduleDescription.Add(newItem);
        }


        #endregion Setup methods
        
        #region Designer methods
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_grModuleDescription.SuspendLayout();
            this.m_gbHardwareOptions.SuspendLayout();
            this.m_gbSoftwarePackages.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_moduleDescriptionList
            // 
            this.m_moduleDescriptionList.Location = new System.Drawing.Point(8, 15);
            this.m_moduleDescriptionList.Name = "m_moduleDescriptionList";
            this.m_moduleDescriptionList.TabStop = false;
            this.m_moduleDescriptionList.Size = new System.Drawing.Size(724, 150);

            // 
            // m_grModuleDescription
            // 
            this.m_grModuleDescription.Location = new System.Drawing.Point(5, 123);
            this.m_grModuleDescription.Name = "m_grModuleDescription";
            this.m_grModuleDescription.Size = new System.Drawing.Size(772, 169);
            // 
            // m_installedSoftwarePackagesList
            // 
            this.m_installedSoftwarePackagesList.Location = new System.Drawing.Point(8, 15);
            this.m_installedSoftwarePackagesList.Name = "m_installedSoftwarePackagesList";
            this.m_installedSoftwarePackagesList.TabStop = false;
            this.m_installedSoftwarePackagesList.Size = new System.Drawing.Size(724, 81);
            // 
            // m_scrollerHardwareOptions
            // 
            this.m_scrollerHardwareOptions.Location = new System.Drawing.Point(735, 16);
            this.m_scrollerHardwareOptions.Name = "m_scrollerHardwareOptions";
            this.m_scrollerHardwareOptions.TabStop = false;
            this.m_scrollerHardwareOptions.Size = new System.Drawing.Size(28, 181);
            // 
            // m_installedHardwareOptionsList
            // 
            this.m_installedHardwareOptionsList.Location = new System.Drawing.Point(8, 15);
            this.m_installedHardwareOptionsList.Name = "m_installedHardwareOptionsList";
            this.m_installedHardwareOptionsList.TabStop = false;
            this.m_installedHardwareOptionsList.Size = new System.Drawing.Size(724, 181);
            // 
            // m_gbHardwareOptions
            // 
            this.m_gbHardwareOptions.Location = new System.Drawing.Point(5, 295);
            this.m_gbHardwareOptions.Name = "m_gbHardwareOptions";
            this.m_gbHardwareOptions.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_gbHardwareOptions.Size = new System.Drawing.Size(772, 200);
            // 
            // m_gbSoftwarePackages
            // 
            this.m_gbSoftwarePackages.Location = new System.Drawing.Point(5, 20);
            this.m_gbSoftwarePackages.Name = "m_gbSoftwarePackages";
            this.m_gbSoftwarePackages.Size = new System.Drawing.Size(772, 100);
            // 
            // m_bttnPanelConfig
            // 
            this.m_bttnPanelConfig.Name = "m_bttnPanelConfig";
            this.m_bttnPanelConfig.TabIndex = 256;
            // 
            // m_SepTitle
            // 
            this.m_SepTitle.Name = "m_SepTitle";
            // 
            // PageModuleInformations
            // 
            this.Name = "PageModuleInformations";
            this.m_grModuleDescription.ResumeLayout(false);
            this.m_gbHardwareOptions.ResumeLayout(false);
            this.m_gbSoftwarePackages.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion Designer methods

        #region Model update methods
        /// <summary>
        /// Rebuilds all three sections from the same inventory: hardware options first, then module
        /// descriptions, then software packages. Each section clears its own rows before
        /// rebuilding.
        /// </summary>
        private void updateModuleInformation(IModuleInventory moduleInventory)
        {
            // Update the hardware option group
            updateHardwareOption(moduleInventory.HardwareOptionList);

            // Update the module description
            updateModuleDescription(moduleInventory.ModuleDescriptionList);

            // Update the software package
            updateSoftwarePackage(moduleInventory.SoftwarePackageList);
        }

        private void updateHardwareOption(IHardwareOptionList hardwareOptionList)
        {
            // Both the backing collection and the visible items are cleared, so repeated
            // notifications replace rows instead of appending to them.
            m_installedHardwareOptions.Clear();
            m_installedHardwareOptionsList.Items.Clear();


            int count = hardwareOptionList.Count;
            // An empty option list still shows one placeholder block, so the section never appears
            // blank.
            if (count == 0)
            {
                this.addDeviceItem(null);
            }
            else
            {
                // Separators between options follow the same rule as between devices: a blank row
                // between entries, none after the last.
                for(int i=0; i<count; i++)
                {
                    this.addDeviceItem((IHardwareOption)hardwareOptionList[i]);
                    // Add identification lines
                    if ((i != count - 1))
                        m_installedHardwareOptions.Add(new ListViewItem());
                }  
            }

            // At most 11 rows are copied into the visible list, and the rest stay only in
            // m_installedHardwareOptions. Example: one SFP option with two devices builds 10 + 1 +
            // 10 = 21 rows. The list then shows the first device's ten rows plus the separator.
            for (int i = 0; i < m_installedHardwareOptions.Count && i < 11; i++)
                this.m_installedHardwareOptionsList.Items.Add((ListViewItem)m_installedHardwareOptions[i]);
            

            // Called after the full backing collection is built, so it sees the total row count
            // and not only the 11 visible rows.
            this.adjustInstalledHardwareOptionScroller();
        }

        /// <summary>
        /// Rebuilds the module description rows, with a placeholder block when the list is empty.
        /// </summary>
        private void updateModuleDescription(IModuleDescriptionList moduleDescriptionList)
        {

            m_moduleDescription.Clear();
            m_moduleDescriptionList.Items.Clear();

            int count = moduleDescriptionList.Count;
            if (count == 0)
            {
                this.addModuleDescriptionItem(null);
            }
            else
            {
                for(int i=0; i<count; i++)
                {
                    this.addModuleDescriptionItem((IModuleDescription)moduleDescriptionList[i]);
                }  
            }

            // At most 9 rows become visible. One description gives 7 rows, all shown. Two
            // descriptions give 14 rows, of which the first block plus the second block's Location
            // and IP rows are shown.
            for (int i=0; i < m_moduleDescription.Count && i < 9; i++)
                this.m_moduleDescriptionList.Items.Add((ListViewItem)m_moduleDescription[i]);

        }

        /// <summary>
        /// addSoftwarePackagesItem always builds four rows, so the cap of 4 below shows all of
        /// them.
        /// </summary>
        private void updateSoftwarePackage(ISoftwarePackageList softwarePackageList)
        {
            m_installedSoftwarePackages.Clear();
            m_installedSoftwarePackagesList.Items.Clear();


            this.addSoftwarePackagesItem(softwarePackageList);
  
            for (int i = 0; i < m_installedSoftwarePackages.Count && i < 4; i++)
                this.m_installedSoftwarePackagesList.Items.Add((ListViewItem)m_installedSoftwarePackages[i]);
        }
        #endregion Model update methods

        #region Events Callback
        /// <summary>
        /// Rebuilds every section whenever the inventory reports a change, as long as the page has
        /// not been disposed.
        /// </summary>
        private void m_moduleInventory_NotifyObjectChanged(object sender, EventArgs e)
        {
            // A NullReferenceException during the rebuild is caught and the update stops there.
            // Rows added before that point stay in the lists.
            try
            {
                if (!IsDisposed)
                {
                    updateModuleInformation((IModuleInventory)m_moduleInventory.InterfaceInstance);
                }
            }
            catch(NullReferenceException)
            {
            }
        }
        #endregion Events Callback
    }



}
