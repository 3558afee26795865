using System;
using System.Threading;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using log4net;
using LorvoTix.Elephant.Forms.Interfaces;

namespace LorvoTix.Elephant.Forms.Controls.View
{
  /// <summary>
  /// Extends the BaseControl
  /// </summary>
  public static class BaseControlExtension
  {
    /// <summary>
    /// sets the super tip language
    /// </summary>
    /// <param name="control">The control.</param>
    /// <param name="splitContent">Content of the split. Has to be in scheme Headline/Content</param>
    public static SuperToolTip SetSuperTip(this BaseControl control, string splitContent)
    {
      // Splitting into at most two parts keeps any further '/' inside the content, so "A/B/C"
      // gives title "A" and content "B/C".
      string[] splittedString = splitContent.Split(new[] { '/' }, 2);

      // Text with no '/' yields one part; a leading '/' gives an empty title but still counts as
      // valid.
      if(splittedString.Length == 2)
      {
        return control.SetSuperTip(splittedString[0], splittedString[1]);
      }

      var formatString = "Error setting super tip content: The splitContent does not contain exactly one / char to separate title from content{0}Control name: {1}{0}Split content: {2}";
      // Control name and raw text are logged so the faulty string can be found.
      string logString = string.Format(Thread.CurrentThread.CurrentCulture, formatString, Environment.NewLine, control.Name, splitContent);
      ILog logger = LogManager.GetLogger(typeof(BarItemExtension).Namespace);
      logger.Fatal(logString);
      // Malformed text still replaces any earlier tip with an empty one rather than leaving it.
      return control.SetSuperTip(string.Empty, string.Empty);
    }

    /// <summary>
    /// Sets the super tip language.
    /// </summary>
    /// <param name="control">The control.</param>
    /// <param name="title">The title.</param>
    /// <param name="content">The content.</param>
    public static SuperToolTip SetSuperTip(this BaseControl control, string title, string content)
    {
      SuperToolTip superToolTip = new SuperToolTip();
      SuperToolTipSetupArgs superToolTipSetupArgs = new SuperToolTipSetupArgs();
      superToolTipSetupArgs.Title.Text = title;
      superToolTipSetupArgs.Contents.Text = content;
      superToolTip.Setup(superToolTipSetupArgs);
      // Assigning replaces the control's previous tip; the returned instance lets callers adjust
      // it further.
      control.SuperTip = superToolTip;
      return superToolTip;
    }
  }
}
