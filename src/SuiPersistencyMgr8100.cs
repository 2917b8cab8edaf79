/*
 * Saves, loads and reports an instrument test configuration together with the UI data model, with
 * a set InstrumentInstance needed by the save and report paths. Save and Load both map the test
 * data path to its "Configuration" node, request a configuration interface there and release it
 * once done. File reads and writes go through a RecorderProxy so ScriptRecorder can record them.
 * Save stores the data model's first root child inside the serialized configuration, and Load
 * hands that whole text to both m_DataModelReader and the instrument. GenerateReportDataModel
 * first sets the persistency type from the test number, then wraps the instrument's report bytes
 * in a fresh data model.
 */
using System;
using System.Configuration;
using System.IO;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Persistency;
using Ralsanex.Protocol.Services.Script.Recorder;
using UITranslator = Ralsanex.Kernos.Globalization.Translator;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Summary description for SuiPersistencyMgr.
	/// </summary>
	public class SuiPersistencyMgr8100 : SuiPersistencyMgr
	{
		/// <summary>
		/// Instrument giving access to the test configuration
		/// </summary>
		protected Ralsanex.Protocol.SonetSdh.Instrument8100.Instrument m_instrument;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="instanceISerializableDataContainer">Container of the data to persist</param>
		public SuiPersistencyMgr8100(ISerializableDataContainer instanceISerializableDataContainer)
			: base(instanceISerializableDataContainer)
		{
		}

		/// <summary>
		/// Instrument used to save, load and report the test configuration
		/// </summary>
		public Ralsanex.Protocol.SonetSdh.Instrument8100.Instrument InstrumentInstance
		{
			// Save and GenerateReportDataModel skip their work while this is null; Load passes it
			// on without a check.
			get{return m_instrument;}
			set{m_instrument = value;}
		}

		/// <summary>
		/// Save the test configuration and the data model into a file
		/// </summary>
		/// <param name="strFileName">File to be written</param>
		/// <param name="testDataPath">Data path of the test</param>
		/// <returns>true if the file has been saved</returns>
		public override bool Save(string strFileName, string testDataPath)
		{
			// Stays false when no instrument is set or when writing fails with an IOException.
			bool bSaveStatus = false;
			if(InstrumentInstance != null)
			{
				// Serializing a new XmlDataModel and loading it resets the writer to an empty
				// document before fillXMLDataModel adds to it at the next step.
				XmlDataModel dataModelInstance = new XmlDataModel();
				string strDataModel = dataModelInstance.SaveToString();
				m_DataModelWriter.LoadFromString(strDataModel);

				// Joins the configuration node name: "/Test/1/" and "/Test/1" both give
				// "/Test/1/Configuration". An empty path gives -1 on both sides, so the result is
				// "Configuration" with no slash.
				string buildTest = testDataPath;
				if( testDataPath.LastIndexOf("/") == testDataPath.Length -1 )
					buildTest = testDataPath + "Configuration";
				else
					buildTest = testDataPath + "/Configuration";

				InstrumentInterfaceTestConfiguration configRequest = InstrumentInterfaceTestConfiguration.Request(this.InstrumentInstance, buildTest) ;

				// Calls made on oFile pass through the proxy, so the recorder can log them; the
				// next line records the creation of that object.
				ValidFileAccess fileAccess = new ValidFileAccess() ;
				RecorderProxy fileProxy = new RecorderProxy(fileAccess) ;
				ValidFileAccess oFile = (ValidFileAccess)fileProxy.GetTransparentProxy();

				ScriptRecorder.GenerateObjectInstantiation(fileProxy, string.Empty);

				// The second input parameter of the later oFile.Save call is the serialized
				// configuration text, so the recorder is told to link the next output to parameter
				// 2.
				ScriptRecorder.UseOutputForNextInputParameter(2);
				string testConfiguration = ((Instrument8100.TestConfiguration)configRequest.InterfaceInstance).SerializeToXmlString();
				InstrumentInterface.Release(configRequest);

				// Must run after the reset above and before the writer's DataModel is read below.
				fillXMLDataModel() ;

				XmlDocument testDocument = new XmlDocument();
				// With no resolver, LoadXml does not fetch external DTDs or entities.
				testDocument.XmlResolver = null;
				testDocument.LoadXml(testConfiguration);

				XmlDataModel writerDataModel = m_DataModelWriter.DataModel as XmlDataModel;
				if(writerDataModel != null)
				{
					// Append the data model to the test configuration
					XmlNode dataModelNode = testDocument.CreateNode(XmlNodeType.Element, writerDataModel.XmlDocument.DocumentElement.FirstChild.Name, string.Empty);
					// Only the first child of the data model root is copied, by name and inner
					// XML, and it is appended under the configuration root. If the writer holds no
					// XmlDataModel, the file contains the configuration alone.
					dataModelNode.InnerXml = writerDataModel.XmlDocument.DocumentElement.FirstChild.InnerXml;
					testDocument.DocumentElement.AppendChild(dataModelNode);
				}

				try
				{
					// An IOException shows an error box and returns false; any other exception
					// leaves this method.
					oFile.Save(strFileName, testDocument.OuterXml);
					bSaveStatus = true;
				}
				catch (System.IO.IOException ioex)
				{
					MessageBox.Show(ioex.Message,
						SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Presentation.Message.Title.ErrorSavingFile"),
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
					bSaveStatus = false;
				}
			}
			return bSaveStatus;
		}

		/// <summary>
		/// Load the test configuration and the data model from a file
		/// </summary>
		/// <param name="strFileName">File to be read</param>
		/// <param name="testDataPath">Data path of the test</param>
		/// <param name="nTestNumber">Test number</param>
		/// <returns>0</returns>
		public override ushort Load(string strFileName, string testDataPath, int nTestNumber)
		{
			ValidFileAccess fileAccess = new ValidFileAccess() ;		
			RecorderProxy fileProxy = new RecorderProxy(fileAccess) ;			
			ValidFileAccess oFile = (ValidFileAccess)fileProxy.GetTransparentProxy();
			
			ScriptRecorder.GenerateObjectInstantiation(fileProxy, string.Empty);

			string bufferLoad = string.Empty;
			try
			{
				// The loaded text later feeds the first parameter of a recorded call, so the
				// recorder links this output to parameter 1.
				ScriptRecorder.UseOutputForNextInputParameter(1);
				bufferLoad = oFile.LoadFile(strFileName);
			}
			catch (System.IO.IOException ioException)
			{
				// The IOException is kept as the inner exception, and TableKey identifies the
				// failure for the caller.
				SuiException ex = new SuiException("Failed to Load configuration", ioException);
				ex.TableKey = "Protocol.LoadConfigurationError.FailToLoad";
				throw ex;
			}

			// An empty file is rejected before anything is restored.
			if( bufferLoad.Length > 0 )
			{
				m_DataModelReader.LoadFromString(bufferLoad) ;		
			}
			else
			{
				SuiException ex = new SuiException() ;
				ex.TableKey = "Protocol.LoadConfigurationError.NoDataToBeLoaded" ;	
				throw ex ;		
			}

			string buildTest = testDataPath;
			if( testDataPath.LastIndexOf("/") == testDataPath.Length -1 )
				buildTest = testDataPath + "Configuration";
			else
				buildTest = testDataPath + "/Configuration";
			
			try
			{				
				// Only COMException is turned into a SuiException; the same full file text goes to
				// the instrument as went to the reader.
				InstrumentInterfaceTestConfiguration configRequest = InstrumentInterfaceTestConfiguration.Request(this.InstrumentInstance, buildTest) ;
				((Instrument8100.TestConfiguration)configRequest.InterfaceInstance).RestoreFromDataModel(bufferLoad) ;
				InstrumentInterface.Release(configRequest);
			}													
			catch (COMException)
			{
				SuiException ex = new SuiException() ;
				ex.TableKey = "Protocol.LoadConfigurationError.FailToLoadTest" ;	
				throw ex ;	
			}
			// Test number 3, for example, sets the ID attribute to "3" before restoreXMLDataModel
			// applies the reader's content.
			m_DataModelReader.SetAttributeValue("ID",nTestNumber.ToString());
			restoreXMLDataModel() ;
			// Success always returns 0; every failure path throws instead.
			return 0;
		}
		
		/// <summary>
		/// Generate ReportGenerator8100 XML
		/// </summary>
		/// <param name="testDataPath"></param>
		/// <returns>The DataModel string representation of ReportGenerator8100 XML</returns>
		public override string GenerateReportDataModel(string testDataPath, int nTestNumber)
		{
			string strDataModel = string.Empty;
			// The file flags are the same in all cases, and only the relation changes: eBerTest
			// gives Tss2, eSafeBerTest gives Tss3, and any other number gives
			// NoAssociatedConfiguration.
			switch(nTestNumber)
			{
				case (int) EInstrumentTestID.eBerTest:
					SetPersistencyType(PersistencyCommonDef.PersistencyTypeFlags.testFile |
						PersistencyCommonDef.PersistencyTypeFlags.testConfigurationFile,
						PersistencyCommonDef.TestRelationFlags.Tss2);
				 break;
                case (int)EInstrumentTestID.eSafeBerTest:
                    SetPersistencyType(PersistencyCommonDef.PersistencyTypeFlags.testFile |
                        PersistencyCommonDef.PersistencyTypeFlags.testConfigurationFile,
                        PersistencyCommonDef.TestRelationFlags.Tss3);
                    break;
                default:
					SetPersistencyType(PersistencyCommonDef.PersistencyTypeFlags.testFile |
						PersistencyCommonDef.PersistencyTypeFlags.testConfigurationFile,
						PersistencyCommonDef.TestRelationFlags.NoAssociatedConfiguration);
					break;
			}
			
			// With no instrument, the persistency type is still set and an empty string is
			// returned.
			if(InstrumentInstance != null)
			{
				XmlDataModel dataModelInstance = new XmlDataModel();
				strDataModel = dataModelInstance.SaveToString();// just to instanciate the Xml Doc
				m_DataModelWriter.LoadFromString(strDataModel);

				// testDataPath is used as given here, with no "Configuration" suffix added as in
				// Save and Load.
				InstrumentInterfaceTestConfiguration configRequest = InstrumentInterfaceTestConfiguration.Request(this.InstrumentInstance, testDataPath) ;
				try
				{
						// Get Report Generator Data
					byte[] testConfigurationBuffer = ((Instrument8100.Interop.ITestConfiguration)configRequest.InterfaceInstance).GenerateReportData();
	
						// Create XMLNode
					// The report buffer is decoded as ASCII, so any byte above 127 becomes '?'.
					ASCIIEncoding asciiEncoding = new ASCIIEncoding();
					string testDataSting = asciiEncoding.GetString(testConfigurationBuffer);
					// The decoded report text becomes child nodes of the "Instruments" root of the
					// fresh writer document.
					m_DataModelWriter.AddXmlChildsNodeFromRoot("Instruments",testDataSting);

					fillXMLDataModel() ;
					strDataModel = m_DataModelWriter.SaveToString();
				}
				catch( System.NullReferenceException)
				{
					//*** Return an empty string***
					return string.Empty;
				}
				finally
				{					
					// Runs on every path, including the early empty return after a
					// NullReferenceException.
					InstrumentInterface.Release(configRequest);
				}
			}
			return strDataModel;
		}
	}
}
