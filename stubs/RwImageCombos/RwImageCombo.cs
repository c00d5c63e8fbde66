// Stand-in for the image combo box IxleRia.RwImageCombos, outside code that no package registry
// serves. It holds only the members that frmOpenDB and its designer file use: a ComboBox that draws
// each entry's image from ImageList beside its text.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxleRia.RwImageCombos
{
	public class RwImageComboItem
	{
		public RwImageComboItem(object value, string text, int imageIndex)
		{
			Value = value;
			Text = text;
			ImageIndex = imageIndex;
		}

		public object Value { get; set; }
		public string Text { get; set; }
		public int ImageIndex { get; set; }

		public override string ToString()
		{
			return Text;
		}
	}

	public class RwImageComboItemCollection
	{
		private ComboBox.ObjectCollection items;

		internal RwImageComboItemCollection(ComboBox.ObjectCollection items)
		{
			this.items = items;
		}

		public RwImageComboItem Add(object value, string text, int imageIndex)
		{
			RwImageComboItem item = new RwImageComboItem(value, text, imageIndex);
			items.Add(item);
			return item;
		}

		public void Clear()
		{
			items.Clear();
		}

		public int Count
		{
			get { return items.Count; }
		}

		public RwImageComboItem this[int index]
		{
			get { return (RwImageComboItem)items[index]; }
		}
	}

	public class RwImageCombo : ComboBox
	{
		private RwImageComboItemCollection items;

		public RwImageCombo()
		{
			items = new RwImageComboItemCollection(base.Items);
			DrawMode = DrawMode.OwnerDrawVariable;
		}

		public new RwImageComboItemCollection Items
		{
			get { return items; }
		}

		/// <summary>
		/// The selected entry's text; a plain ComboBox gives the highlighted part of its edit box.
		/// </summary>
		public new string SelectedText
		{
			get { return SelectedItem == null ? "" : ((RwImageComboItem)SelectedItem).Text; }
		}

		public ImageList ImageList { get; set; }
		public bool AutoFitImages { get; set; }
		public string ImageIndexMember { get; set; }
		public int ImagePadding { get; set; }
		public bool IndexMode { get; set; }
		public string KeyPrefix { get; set; }
		public string KeyPrefixMember { get; set; }
		public string KeyPrefixNot { get; set; }
		public string KeySuffix { get; set; }
		public string KeySuffixMember { get; set; }
		public string KeySuffixNot { get; set; }
		public int RowMargin { get; set; }
		public int TextMargin { get; set; }

		private int ImageSize
		{
			get { return ImageList == null ? 0 : ImageList.ImageSize.Height; }
		}

		protected override void OnMeasureItem(MeasureItemEventArgs e)
		{
			e.ItemHeight = Math.Max(ImageSize + 2 * ImagePadding, Font.Height) + 2 * RowMargin;
			base.OnMeasureItem(e);
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index >= 0)
			{
				RwImageComboItem item = (RwImageComboItem)base.Items[e.Index];
				int x = e.Bounds.X + ImagePadding;
				if (ImageList != null && item.ImageIndex >= 0 && item.ImageIndex < ImageList.Images.Count)
				{
					ImageList.Draw(e.Graphics, x, e.Bounds.Y + (e.Bounds.Height - ImageSize) / 2, item.ImageIndex);
				}
				x += ImageSize + ImagePadding + TextMargin;
				TextRenderer.DrawText(e.Graphics, item.Text, e.Font, new Rectangle(x, e.Bounds.Y, e.Bounds.Right - x, e.Bounds.Height), e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
			}
			e.DrawFocusRectangle();
			base.OnDrawItem(e);
		}
	}
}
