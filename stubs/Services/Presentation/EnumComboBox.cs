// Small working replacement of the absent Ralsanex.Protocol.Services.Presentation framework, written from this program's calls.
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Ralsanex.Kernos.Globalization;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Presentation.UI;

namespace Ralsanex.Protocol.Services.Presentation
{
	/// <summary>
	/// A drop-down list of enum values shown by their translated names. A choice of the user
	/// (SelectionChangeCommitted) is written to the SettingElement, if any; selections made by
	/// the program raise no SelectionChangeCommitted.
	/// </summary>
	public class EnumComboBox : ComboBox
	{
		#region Members
		private StringTrimming m_textTrimMode = StringTrimming.EllipsisCharacter;
		private SettingElement m_settingElement;
		private bool m_noEvent;
		#endregion

		public EnumComboBox()
		{
			DrawMode = DrawMode.OwnerDrawVariable;
			DropDownStyle = ComboBoxStyle.DropDownList;
			ItemHeight = 28;
		}

		#region Properties
		/// <summary>
		/// Height of an item of the dropped-down list. Mono sizes the list from ItemHeight (and
		/// the box from its font), so the list's item height is kept there.
		/// </summary>
		public int ListItemHeight
		{
			get { return ItemHeight; }
			set { ItemHeight = value; }
		}

		/// <summary>How an item text too long for the box is cut.</summary>
		public StringTrimming TextTrimMode
		{
			get { return m_textTrimMode; }
			set
			{
				m_textTrimMode = value;
				Invalidate();
			}
		}

		/// <summary>Page setting that keeps the user's choice (the enum value as a number).</summary>
		public SettingElement SettingElement
		{
			get { return m_settingElement; }
			set { m_settingElement = value; }
		}

		/// <summary>
		/// The enum value of the selected item, null when none is selected. Setting a value
		/// that no item holds clears the selection.
		/// </summary>
		public object SelectedEnumValue
		{
			get
			{
				ComboBoxItem item = SelectedItem as ComboBoxItem;
				return (item == null) ? null : item.Value;
			}
			set
			{
				int index = -1;
				if (value != null)
				{
					long wanted = Convert.ToInt64(value);
					for (int i = 0; i < Items.Count && index < 0; i++)
					{
						ComboBoxItem item = Items[i] as ComboBoxItem;
						if (item != null && Convert.ToInt64(item.Value) == wanted)
						{
							index = i;
						}
					}
				}
				SelectedIndexNoEvent = index;
			}
		}

		/// <summary>
		/// The selected index; setting it raises no SelectionChangeCommitted.
		/// </summary>
		public int SelectedIndexNoEvent
		{
			get { return SelectedIndex; }
			set
			{
				m_noEvent = true;
				try
				{
					SelectedIndex = value;
				}
				finally
				{
					m_noEvent = false;
				}
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Replaces the items by one item per value of the list, in the list order, each shown
		/// as translator.GetString(prefix + "." + member name).
		/// </summary>
		public void FillFromList(IEnumerable list, Type enumType, Translator translator, string prefix)
		{
			BeginUpdate();
			try
			{
				Items.Clear();
				foreach (object value in list)
				{
					object enumValue = Enum.ToObject(enumType, value);
					Items.Add(new ComboBoxItem(StringManipulations.GetStringFromEnumValue(enumType, enumValue, translator, prefix), enumValue));
				}
			}
			finally
			{
				EndUpdate();
			}
		}
		#endregion

		#region Overrides
		protected override void OnSelectionChangeCommitted(EventArgs e)
		{
			if (m_noEvent)
			{
				return;
			}
			if (m_settingElement != null && SelectedEnumValue != null)
			{
				// The setting keeps the numeric type it already holds (int by default).
				object current = m_settingElement.Value;
				m_settingElement.Value = (current == null) ? (object)Convert.ToInt32(SelectedEnumValue) : Convert.ChangeType(SelectedEnumValue, current.GetType(), CultureInfo.InvariantCulture);
			}
			base.OnSelectionChangeCommitted(e);
		}

		/// <summary>
		/// A choice made with the keys is the user's, as one made with the mouse (Mono raises no
		/// SelectionChangeCommitted for it).
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			int before = SelectedIndex;
			base.OnKeyDown(e);
			commitKeyChoice(before);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			int before = SelectedIndex;
			base.OnKeyPress(e);
			commitKeyChoice(before);
		}

		private void commitKeyChoice(int before)
		{
			if (SelectedIndex != before && SelectedIndex >= 0)
			{
				OnSelectionChangeCommitted(EventArgs.Empty);
			}
		}

		protected override void OnMeasureItem(MeasureItemEventArgs e)
		{
			e.ItemHeight = ItemHeight;
			base.OnMeasureItem(e);
		}

		/// <summary>Draws an item with its text cut by TextTrimMode.</summary>
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index >= 0 && e.Index < Items.Count)
			{
				Color color = ((e.State & DrawItemState.Selected) != 0) ? SystemColors.HighlightText : (Enabled ? ForeColor : SystemColors.GrayText);
				using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
				using (Brush brush = new SolidBrush(color))
				{
					format.LineAlignment = StringAlignment.Center;
					format.Trimming = m_textTrimMode;
					e.Graphics.DrawString(Items[e.Index].ToString(), Font, brush, e.Bounds, format);
				}
			}
			e.DrawFocusRectangle();
			base.OnDrawItem(e);
		}
		#endregion
	}
}
