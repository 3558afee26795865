// Stand-in for DevExpress.Utils (commercial, not served): appearance settings, super tool tips and
// the options of a saved grid layout.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils
	{
	public enum DefaultBoolean
		{
		Default,
		True,
		False
		}

	public enum ToolTipIconType
		{
		None
		}

	/// <summary>
	/// Colours and font of a control part; <see cref="Changed"/> tells its owner to apply them.
	/// </summary>
	public class AppearanceObject
		{
		private Color backColor;
		private Color backColor2;
		private Color borderColor;
		private Color foreColor;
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
			set { Set(ref backColor, value, () => Options.UseBackColor = true); }
			}

		/// <summary>
		/// The second colour of a gradient background.
		/// </summary>
		public Color BackColor2
			{
			get { return backColor2; }
			set { Set(ref backColor2, value, null); }
			}

		public Color BorderColor
			{
			get { return borderColor; }
			set { Set(ref borderColor, value, () => Options.UseBorderColor = true); }
			}

		public Color ForeColor
			{
			get { return foreColor; }
			set { Set(ref foreColor, value, () => Options.UseForeColor = true); }
			}

		/// <summary>
		/// The font; the default font until one is set.
		/// </summary>
		public Font Font
			{
			get { return font ?? Control.DefaultFont; }
			set { Set(ref font, value, () => Options.UseFont = true); }
			}

		internal void OnChanged()
			{
			if (null != Changed)
				Changed(this, EventArgs.Empty);
			}

		/// <summary>
		/// Stores a value; setting a value turns its Use option on, as the option says the value counts.
		/// </summary>
		private void Set<T>(ref T field, T value, Action use)
			{
			field = value;
			if (null != use)
				use();
			OnChanged();
			}
		}

	/// <summary>
	/// Which values of an <see cref="AppearanceObject"/> are used.
	/// </summary>
	public class AppearanceOptions
		{
		private readonly AppearanceObject owner;
		private bool useBackColor;
		private bool useBorderColor;
		private bool useForeColor;
		private bool useFont;

		public AppearanceOptions(AppearanceObject owner)
			{
			this.owner = owner;
			}

		public bool UseBackColor
			{
			get { return useBackColor; }
			set { useBackColor = value; owner.OnChanged(); }
			}

		public bool UseBorderColor
			{
			get { return useBorderColor; }
			set { useBorderColor = value; owner.OnChanged(); }
			}

		public bool UseForeColor
			{
			get { return useForeColor; }
			set { useForeColor = value; owner.OnChanged(); }
			}

		public bool UseFont
			{
			get { return useFont; }
			set { useFont = value; owner.OnChanged(); }
			}
		}

	/// <summary>
	/// A tool tip of a title and a text, shown while the mouse rests on its control.
	/// </summary>
	public class SuperToolTip
		{
		public SuperToolTip()
			{
			Items = new Collection<BaseToolTipItem>();
			}

		public Collection<BaseToolTipItem> Items { get; private set; }

		/// <summary>
		/// Replaces the items with the title and the contents of the arguments.
		/// </summary>
		public void Setup(SuperToolTipSetupArgs args)
			{
			Items.Clear();
			Items.Add(args.Title);
			Items.Add(args.Contents);
			}

		/// <summary>
		/// Shows the tool tip on the control, or removes it for null.
		/// </summary>
		internal static void Attach(Control control, ref ToolTip toolTip, SuperToolTip superTip)
			{
			if (null == toolTip)
				toolTip = new ToolTip();
			toolTip.ToolTipTitle = null == superTip ? string.Empty : string.Join(" ", GetTexts<ToolTipTitleItem>(superTip));
			toolTip.SetToolTip(control, null == superTip ? null : string.Join(Environment.NewLine, GetTexts<ToolTipItem>(superTip)));
			}

		private static string[] GetTexts<T>(SuperToolTip superTip) where T : BaseToolTipItem
			{
			return superTip.Items.OfType<T>().Select(item => item.Text).ToArray();
			}
		}

	public abstract class BaseToolTipItem
		{
		public string Text { get; set; }
		}

	public class ToolTipTitleItem : BaseToolTipItem
		{
		}

	public class ToolTipItem : BaseToolTipItem
		{
		public int LeftIndent { get; set; }
		}

	public class SuperToolTipSetupArgs
		{
		public SuperToolTipSetupArgs()
			{
			Title = new ToolTipTitleItem();
			Contents = new ToolTipItem();
			}

		public ToolTipTitleItem Title { get; private set; }

		public ToolTipItem Contents { get; private set; }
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
