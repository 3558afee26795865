// Stand-in for DevExpress XtraTab (commercial, not served): a tab control whose pages can be hidden
// and that tells which page was chosen.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraTab
	{
	/// <summary>
	/// Tab pages; a page hidden with <see cref="XtraTabPage.PageVisible"/> leaves the tabs and comes
	/// back at its place.
	/// </summary>
	public class XtraTabControl : TabControl, ISupportInitialize
		{
		private readonly List<XtraTabPage> allPages = new List<XtraTabPage>();
		private XtraTabPage shownPage;

		public XtraTabControl()
			{
			TabPages = new XtraTabPageCollection(this);
			}

		public event EventHandler<TabPageChangedEventArgs> SelectedPageChanged;

		public new XtraTabPageCollection TabPages { get; private set; }

		public XtraTabPage SelectedTabPage
			{
			get { return (XtraTabPage)SelectedTab; }
			set { SelectedTab = value; }
			}

		public void BeginInit()
			{
			}

		public void EndInit()
			{
			}

		protected override void OnSelectedIndexChanged(EventArgs e)
			{
			base.OnSelectedIndexChanged(e);
			XtraTabPage previous = shownPage;
			shownPage = SelectedTabPage;
			if (previous != shownPage && null != SelectedPageChanged)
				SelectedPageChanged(this, new TabPageChangedEventArgs(shownPage));
			}

		internal void AddPage(XtraTabPage page)
			{
			allPages.Add(page);
			ShowPages();
			}

		/// <summary>
		/// Shows the visible pages in their order, keeping the chosen one where it stays visible.
		/// </summary>
		internal void ShowPages()
			{
			XtraTabPage selected = SelectedTabPage;
			XtraTabPage[] visible = allPages.Where(page => page.PageVisible).ToArray();
			if (visible.SequenceEqual(base.TabPages.Cast<XtraTabPage>()))
				return;

			SuspendLayout();
			base.TabPages.Clear();
			base.TabPages.AddRange(visible);
			if (null != selected && selected.PageVisible)
				SelectedTabPage = selected;
			ResumeLayout();
			}
		}

	/// <summary>
	/// The pages of an <see cref="XtraTabControl"/>.
	/// </summary>
	public class XtraTabPageCollection
		{
		private readonly XtraTabControl owner;

		public XtraTabPageCollection(XtraTabControl owner)
			{
			this.owner = owner;
			}

		public void AddRange(XtraTabPage[] pages)
			{
			foreach (XtraTabPage page in pages)
				owner.AddPage(page);
			}
		}

	/// <summary>
	/// A page of an <see cref="XtraTabControl"/>.
	/// </summary>
	public class XtraTabPage : TabPage
		{
		private bool pageVisible = true;
		private XtraTabControl owner;

		public bool PageVisible
			{
			get { return pageVisible; }
			set
				{
				pageVisible = value;
				XtraTabControl control = Parent as XtraTabControl ?? owner;
				if (null != control)
					{
					owner = control;
					control.ShowPages();
					}
				}
			}

		protected override void OnParentChanged(EventArgs e)
			{
			base.OnParentChanged(e);
			if (Parent is XtraTabControl)
				owner = (XtraTabControl)Parent;
			}
		}

	public class TabPageChangedEventArgs : EventArgs
		{
		public TabPageChangedEventArgs(XtraTabPage page)
			{
			Page = page;
			}

		public XtraTabPage Page { get; private set; }
		}
	}
