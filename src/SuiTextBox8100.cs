using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Kernos.UI.VirtualKeyboard;
using System.Windows.Forms;


namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Summary description for TextBox.
	/// </summary>
	public class SuiTextBox8100 : System.Windows.Forms.TextBox, ISuiControl8100 
	{
		#region Attribut
		/// <summary>
		/// Object State
		/// </summary>
		private Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EObjectState m_objectState= EObjectState.objAvailable;
		#endregion // Attribut
		
		/// <summary>
		/// Constructor
		/// </summary>
		public SuiTextBox8100()
		{

		}
		/// <summary>
		/// override create Handle, test if control has been disposed
		/// </summary>
		protected override void CreateHandle()
		{
			try
			{
				if (false == this.IsDisposed)
					base.CreateHandle();
			}
			catch(System.ObjectDisposedException)
			{

			}
		}

		#region ISuiControl Members

		/// <summary>
		/// Object State Status define by EObjectState
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[DefaultValue(EObjectState.objAvailable)]
		public Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EObjectState ObjectState
		{
			get { return m_objectState;}
			set 
			{
				// Store new ObjectState
				m_objectState = value;
				// Out of range and read-only both leave the box enabled but read-only, so text can
				// still be selected; not available disables it and clears it.
				switch( m_objectState )
				{
				case EObjectState.objAvailable:
					this.Visible = true;
					this.Enabled =true;
					this.ReadOnly = false; 
					this.TabStop = true;
					break;
				// Control Available but not able to be modified
				case EObjectState.objReadOnly:
					this.Visible = true;
					this.Enabled =true;
					this.ReadOnly = true; 
					this.TabStop = false;
					break;
				// Control Managed by Instrument but Disabled
				case EObjectState.objOutOfRange:
					this.Visible = true;
					this.Enabled =true;
					this.ReadOnly = true; 
					this.TabStop = false;
					// "--" marks a value the instrument manages but cannot show at the moment.
					this.Text ="--";
					break;
				// Control not managed by Instrument -> Disabled
				case EObjectState.objNotAvaible:
					this.Visible = true;
					this.Enabled =false;
					this.ReadOnly = true; 
					this.TabStop = false;
					this.Text = string.Empty;
					break;
				// Control Hide
				case EObjectState.objInvisible:
					if(false == this.DesignMode)
						this.Visible = false;
					break;
				}
			}
		}
		#endregion
		#region Overloaded Convert method
		/// <summary>
		/// Formated value in a string (base to convert must be included in [0..16]):no padding and no string inverted
		/// </summary>
		/// <param name="newValue">new Value</param>
		/// <param name="fromBase">Base of new value</param>
		/// <param name="baseToConvert">Base to convert to</param>
		public void Convert(object newValue, int fromBase, int baseToConvert)
		{
			// int.MinValue as the length means no padding is requested.
			Convert(newValue,fromBase,baseToConvert,int.MinValue,false);
		}
		/// <summary>
		/// Formated value in a string (base to convert must be in [0..16] basis)
		/// </summary>
		/// <param name="newValue">new Value</param>
		/// <param name="fromBase">Base of new value (binary..etc)</param>
		/// <param name="baseToConvert">Base to convert to</param>
		/// <param name="invert">true to invert string</param>
		public void Convert(object newValue, int fromBase, int baseToConvert,bool invert)
		{
			Convert(newValue,fromBase,baseToConvert,int.MinValue,invert);
		}
		/// <summary>
		/// Formated value in a string (base to convert must be included in [0..16]) :no inverted string
		/// </summary>
		/// <param name="newValue">new Value</param>
		/// <param name="fromBase">Base of new value</param>
		/// <param name="baseToConvert">Base to convert to</param>
		/// <param name="stringLength">length of the edit Text</param>
		/// <remarks>padding is done with '0'. Be care the padding is done with respect to the input base</remarks>
		public void Convert(object newValue, int fromBase, int baseToConvert,int stringLength)
		{
			Convert(newValue,fromBase,baseToConvert,stringLength,false);
		}
		/// <summary>
		/// Convert value in a string without bit inversion
		/// </summary>
		/// <param name="newValue">new Value</param>
		/// <param name="fromBase">Base of new value</param>
		/// <param name="baseToConvert">Base to convert to</param>
		/// <param name="stringLength">length of the edit Text</param>
		/// <param name="invert">true to invert string</param>
		/// <remarks>padding is done with '0'. Be care the padding is done with respect to the input base.</remarks>
		public void Convert(object newValue, int fromBase, int baseToConvert,int stringLength,bool invert)
		{
			// Conversion is done only for available or read-only; the other states show a fixed
			// text, and an invisible box keeps its text.
			switch(m_objectState)
			{
				// Object Managed and available.
				case EObjectState.objAvailable:
				// Object Managed but edit box is not accessible
				case EObjectState.objReadOnly:
					// Padding to stringLength happens before any inversion, so inverted output
					// puts the padding zeros at the end.
					string conversionResult = Ralsanex.Protocol.Services.Presentation.SuiConversion.ConvertBase(    newValue, 
						fromBase, 
						baseToConvert, 
						stringLength);
					if(invert)
						// result of conversion inverted.
						this.Text = Ralsanex.Protocol.Services.Presentation.StringManipulations.InvertString(conversionResult);
					else
						// result of conversion.
						this.Text = conversionResult;
					break;
				// Object not managed by instrument but visible
				case EObjectState.objOutOfRange:
					this.Text = "--";
					break;
				// Object not managed by instrument
				case EObjectState.objNotAvaible:
					this.Text = string.Empty;
					break;
			}
		}
		#endregion
	}
}
