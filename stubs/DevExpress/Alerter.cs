// Stand-in for DevExpress XtraBars.Alerter (commercial, not served): a small popup window over its
// owner that shows a caption, a text and an image, closes itself after a delay and reports clicks.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Alerter
	{
	/// <summary>
	/// What an alert window shows.
	/// </summary>
	public class AlertInfo
		{
		public AlertInfo(string caption, string text)
			{
			Caption = caption;
			Text = text;
			}

		public string Caption { get; set; }

		public string Text { get; set; }

		public Image Image { get; set; }
		}

	public class AlertFormLoadEventArgs : EventArgs
		{
		public AlertFormLoadEventArgs(AlertForm alertForm)
			{
			AlertForm = alertForm;
			}

		public AlertForm AlertForm { get; private set; }
		}

	public class AlertFormClosingEventArgs : EventArgs
		{
		public AlertFormClosingEventArgs(AlertForm alertForm)
			{
			AlertForm = alertForm;
			}

		public AlertForm AlertForm { get; private set; }
		}

	public class AlertClickEventArgs : EventArgs
		{
		public AlertClickEventArgs(AlertInfo info, AlertForm alertForm)
			{
			Info = info;
			AlertForm = alertForm;
			}

		public AlertInfo Info { get; private set; }

		public AlertForm AlertForm { get; private set; }
		}

	/// <summary>
	/// Shows alert windows.
	/// </summary>
	public class AlertControl : Component
		{
		public AlertControl()
			{
			AutoFormDelay = 7000;
			AppearanceText = new AppearanceObject();
			AppearanceHotTrackedText = new AppearanceObject();
			AppearanceHotTrackedText.Font = new Font(AppearanceText.Font, FontStyle.Underline);
			}

		public event EventHandler<AlertFormLoadEventArgs> FormLoad;

		public event EventHandler<AlertFormClosingEventArgs> FormClosing;

		public event EventHandler<AlertClickEventArgs> AlertClick;

		public bool ShowPinButton { get; set; }

		/// <summary>
		/// Milliseconds until a shown window closes itself.
		/// </summary>
		public int AutoFormDelay { get; set; }

		/// <summary>
		/// Whether caption and text may hold markup such as &lt;size=+1&gt;…&lt;/size&gt;.
		/// </summary>
		public bool AllowHtmlText { get; set; }

		public AppearanceObject AppearanceText { get; private set; }

		public AppearanceObject AppearanceHotTrackedText { get; private set; }

		/// <summary>
		/// Shows an alert window at the lower right corner of the owner.
		/// </summary>
		public void Show(Form owner, AlertInfo info)
			{
			AlertForm form = new AlertForm(this, info);
			form.Load += delegate
				{
				if (null != FormLoad)
					FormLoad(this, new AlertFormLoadEventArgs(form));
				};
			form.FormClosing += delegate
				{
				if (null != FormClosing)
					FormClosing(this, new AlertFormClosingEventArgs(form));
				};
			form.Click += delegate
				{
				if (null != AlertClick)
					AlertClick(this, new AlertClickEventArgs(info, form));
				form.Close();
				};

			Rectangle area = null == owner ? Screen.PrimaryScreen.WorkingArea : owner.Bounds;
			form.Location = new Point(area.Right - form.Width - 8, area.Bottom - form.Height - 8);
			form.Show(owner);
			}
		}

	/// <summary>
	/// The popup window of one alert; it draws its content itself, so the whole window takes the
	/// mouse.
	/// </summary>
	public class AlertForm : Form
		{
		private static readonly Regex SizeTag = new Regex(@"<size=([+-]?)(\d+)>", RegexOptions.IgnoreCase);
		private static readonly Regex AnyTag = new Regex(@"<[^>]*>");

		private readonly AlertControl control;
		private readonly AlertInfo info;
		private readonly Timer closeTimer;
		private bool hot;

		public AlertForm(AlertControl control, AlertInfo info)
			{
			this.control = control;
			this.info = info;
			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.Manual;
			ShowInTaskbar = false;
			TopMost = true;
			Size = new Size(300, 90);
			BackColor = SystemColors.Info;
			Cursor = Cursors.Hand;
			DoubleBuffered = true;

			closeTimer = new Timer { Interval = Math.Max(1, control.AutoFormDelay) };
			closeTimer.Tick += delegate { Close(); };
			}

		protected override void OnShown(EventArgs e)
			{
			base.OnShown(e);
			closeTimer.Start();
			}

		protected override void OnFormClosed(FormClosedEventArgs e)
			{
			closeTimer.Dispose();
			base.OnFormClosed(e);
			}

		protected override void OnMouseEnter(EventArgs e)
			{
			hot = true;
			Invalidate();
			base.OnMouseEnter(e);
			}

		protected override void OnMouseLeave(EventArgs e)
			{
			hot = false;
			Invalidate();
			base.OnMouseLeave(e);
			}

		protected override void OnPaint(PaintEventArgs e)
			{
			base.OnPaint(e);
			e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);

			int left = 8;
			if (null != info.Image)
				{
				e.Graphics.DrawImage(info.Image, 8, 8, 32, 32);
				left = 48;
				}

			Font textFont = hot ? control.AppearanceHotTrackedText.Font : control.AppearanceText.Font;
			float captionSize = textFont.Size;
			string caption = Markup(info.Caption, ref captionSize);
			float ignored = textFont.Size;
			string text = Markup(info.Text, ref ignored);

			using (Font captionFont = new Font(textFont.FontFamily, captionSize, FontStyle.Bold))
				{
				Rectangle captionArea = new Rectangle(left, 8, Width - left - 8, captionFont.Height + 4);
				TextRenderer.DrawText(e.Graphics, caption, captionFont, captionArea, SystemColors.InfoText, TextFormatFlags.EndEllipsis);
				Rectangle textArea = new Rectangle(left, captionArea.Bottom + 4, captionArea.Width, Height - captionArea.Bottom - 12);
				TextRenderer.DrawText(e.Graphics, text, textFont, textArea, SystemColors.InfoText, TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
				}
			}

		/// <summary>
		/// With markup allowed, a size tag changes the font size and every tag is left out of the
		/// shown text.
		/// </summary>
		private string Markup(string value, ref float size)
			{
			if (null == value || !control.AllowHtmlText)
				return value;

			Match sizeTag = SizeTag.Match(value);
			if (sizeTag.Success)
				{
				float amount = float.Parse(sizeTag.Groups[2].Value);
				size = "+" == sizeTag.Groups[1].Value ? size + amount : "-" == sizeTag.Groups[1].Value ? Math.Max(1, size - amount) : amount;
				}
			return AnyTag.Replace(value, string.Empty);
			}
		}
	}
