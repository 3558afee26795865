// Stand-in for DevExpress.Utils (commercial, not served): appearance settings and the options of a
// saved grid layout.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
	{
	/// <summary>
	/// Colours and font of a control part; <see cref="Changed"/> tells its owner to apply them.
	/// </summary>
	public class AppearanceObject
		{
		private Color backColor;
		private Font font;

		public AppearanceObject()
			{
			Options = new AppearanceOptions(this);
			}

		public event EventHandler Changed;

		public AppearanceOptions Options { get; private set; }

		public Color BackColor
			{
			get { return backColor; }
			set
				{
				backColor = value;
				OnChanged();
				}
			}

		/// <summary>
		/// The font; the default font until one is set.
		/// </summary>
		public Font Font
			{
			get { return font ?? Control.DefaultFont; }
			set
				{
				font = value;
				OnChanged();
				}
			}

		internal void OnChanged()
			{
			if (null != Changed)
				Changed(this, EventArgs.Empty);
			}
		}

	/// <summary>
	/// Which values of an <see cref="AppearanceObject"/> are used.
	/// </summary>
	public class AppearanceOptions
		{
		private readonly AppearanceObject owner;
		private bool useBackColor;

		public AppearanceOptions(AppearanceObject owner)
			{
			this.owner = owner;
			}

		public bool UseBackColor
			{
			get { return useBackColor; }
			set
				{
				useBackColor = value;
				owner.OnChanged();
				}
			}
		}

	/// <summary>
	/// What a saved grid layout holds besides its columns.
	/// </summary>
	public class OptionsLayoutGrid
		{
		public bool StoreAllOptions { get; set; }

		public bool StoreAppearance { get; set; }

		/// <summary>
		/// Whether the columns' sort is stored.
		/// </summary>
		public bool StoreDataSettings { get; set; } = true;

		public bool StoreVisualOptions { get; set; }
		}
	}
