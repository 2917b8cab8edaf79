using System;
using System.Windows.Forms;
using System.Text;
using System.Collections;
using Ralsanex.Protocol.SonetSdh.Sui8100;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.Services.Script.Recorder;
using System.Runtime.Remoting;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using System.IO;
using System.Reflection;

using Ralsanex.Kernos.Instrument.InstrumentDef.Interop;
using Ralsanex.Protocol.Services.Presentation.UI;

/**
 * This class represents the ToolsScript page. this class manages the following features:
 * <UL>
 * <LI> SCPI Record : The record of the scpi commands.
 * </UL>
*/
namespace Ralsanex.Protocol.SonetSdh.Sui8100 {
	/// <summary>
	/// Summary description for PageToolsScript8100.
	/// </summary>
	public class PageToolsScript8100 : PageToolsScriptBase{
		/// <summary>
		/// Default Constructor.
		/// </summary>
		/// <returns></returns>
		public PageToolsScript8100() {
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Parametrized Constructor.
		/// </summary>
		/// <param name="topFolderInstance"></param>
		/// <param name="PagePosIndex"></param>
		/// <returns></returns>
		public PageToolsScript8100(TopFolder topFolderInstance,uint PagePosIndex) : base(topFolderInstance,PagePosIndex) {
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.Name = "PageToolsScript8100";
			this.ResumeLayout(false);
		}
		#endregion

        /**
        * @param sender	sender object
        * @param e		event param
        * @Page	Page_Record 
        */
        protected override void m_lbtnRecord_Click(object sender, EventArgs e)
        {
            // The LED state is read before the base handler runs. When it is lit, the script is
            // rebuilt and a new ScriptGenerator8100 is assigned first, so the base handler already
            // sees the fresh generator.
            if (m_lbtnRecord.LedValue)
            {
                //Initializing the script with all the already instantiated instruments.
                initializeScript();

                //Once recording step over, we create a new ScriptGenerator 
                m_scriptGenerator = new ScriptGenerator8100();
            }

            base.m_lbtnRecord_Click(sender, e);
        }

        protected void initializeScript()
        {
            try
            {
                // The queue is cleared first so the script starts with only the instantiation and
                // assignments generated below.
                ScriptRecorder.ClearQueue();

                /*Generating the ScriptRecorder.GenerateCodeFor.ObjectInstantiation
                Instantiate the myInstrument in the code snippet.*/
			
                Instrument instrument = ((Application8100) Ralsanex.Protocol.Design.Sui.SuiBase.Instance).InstrumentInstance;
                // The cast requires the instrument to be backed by a RecorderProxy; any other real
                // proxy throws InvalidCastException here.
                RecorderProxy iMr8100Proxy = (RecorderProxy) RemotingServices.GetRealProxy(instrument);
                object[] ctrParameters = new object[1] {instrument.Moniker};
                ScriptRecorder.GenerateObjectInstantiation(iMr8100Proxy,
                    "myInstrument",
                    true,
                    ctrParameters);

                // Only VB scripts get the wait-for-ready block. The match is an exact,
                // case-sensitive "VB", so other languages get no wait at all.
                if (this.ScriptLanguage == "VB")
                {
                    // The emitted loop polls every 100 ms while the state is InitializeInProgress.
                    // It then returns from the script if the state is Defective.
                    string codeSnippet =
                        "' Wait for the Instrument to be ready" + Environment.NewLine +
                            "\t\tWhile myInstrument.InstrumentState = Ralsanex.Kernos.Instrument.InstrumentDef.Interop.EInstrumentState.InitializeInProgress" + Environment.NewLine +
                            "\t\t\tSystem.Threading.Thread.Sleep( 100 )" + Environment.NewLine +
                            "\t\tEnd While" + Environment.NewLine +
                            "\t\tIf myInstrument.InstrumentState = Ralsanex.Kernos.Instrument.InstrumentDef.Interop.EInstrumentState.Defective Then" + Environment.NewLine +
                            "\t\t\tConsole.WriteLine( \"Script Runtime Error : Instrument could not be initialized.\" )" + Environment.NewLine +
                            "\t\t\tReturn" + Environment.NewLine +
                            "\t\tEnd If" + Environment.NewLine;
                    ScriptRecorder.InsertCodeSnippet(codeSnippet, true);
                }

                /*Generating the ScriptRecorder.GenerateCodeFor.ObjectAssignments*/
                IDictionaryEnumerator entryEnumerator = NotificationManager.Instance.HashtableEnumerator;
                while (entryEnumerator.MoveNext())
                {
                    if (entryEnumerator.Current is DictionaryEntry)
                    {
                        DictionaryEntry dictionaryEntry = (DictionaryEntry) entryEnumerator.Current;

                        if (dictionaryEntry.Value is InstrumentInterface)
                        {
                            InstrumentInterface instrumentInterface = (InstrumentInterface) dictionaryEntry.Value;
                            // Only entries whose value is an InstrumentInterface with a
                            // RecorderProxy become assignments. Each one is fetched from
                            // myInstrument through GetInterfaceInstance, using the entry's key.
                            if (instrumentInterface.RecorderProxy != null)
                                ScriptRecorder.GenerateObjectAssignment(instrumentInterface.RecorderProxy,
                                    iMr8100Proxy, true, "GetInterfaceInstance", dictionaryEntry.Key);
                        }
                    }
                }
            }
            catch (Exception )
            {
                throw;
            }
        }
        protected override void InsertScriptTemplate() 
        {
            StringBuilder textScript=new StringBuilder();

            Assembly assembly = Assembly.GetExecutingAssembly();            
            // The resource name must match the embedded template's full name exactly.
            Stream AngleStream               = assembly.GetManifestResourceStream("Ralsanex.Protocol.SonetSdh.Sui8100.ScriptTemplate." + "scp");
            byte[] modeByte                  = new byte[AngleStream.Length];

              AngleStream.Read(modeByte,0,(int)AngleStream.Length);
              // ASCII decoding turns every byte above 127 into '?', so the template must be plain
              // ASCII.
              string template = Encoding.ASCII.GetString(modeByte);

            template = template.Replace("\r\n",Environment.NewLine);
            m_rtxtScript.Text = template;
        }

    }
}
