/*
 * Defers a view's model refresh while the view is hidden. SetViewModel hooks the model's
 * ModelOutdated event: it refreshes at once when IsParentVisible reports the view shown, and
 * otherwise sets UpdateModelRequired, which the control's VisibleChanged handler then acts on. It
 * also routes property-change notifications to per-property actions and ends with the same
 * refresh-or-mark step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace LorvoTix.Elephant.Forms.View
{
    public class OutdatedView
    {
        public OutdatedView (Action updateModel)
        {
            UpdateModel = updateModel;
            UpdateModelRequired = true;
        }

        public bool UpdateModelRequired { get; set; }

        private IOutdatedViewModel ViewModel { get; set; }
        private Action UpdateModel { get; set; }

        public void SetViewModel (IOutdatedViewModel viewModel, Control view, Dictionary<string, Action> propertyChangedDelegates)
        {
            ViewModel = viewModel;

            ViewModel.ModelOutdated += (sender, e) =>
            {
                if (ControlExtension.IsParentVisible (view))
                    CallUpdateModel ();
                else
                    UpdateModelRequired = true;
            };

            view.VisibleChanged += (sender, e) =>
            {
                // VisibleChanged fires on both showing and hiding, and only the flag is checked,
                // so hiding a view with a pending refresh also runs it.
                if (UpdateModelRequired)
                    CallUpdateModel ();
            };


            INotifyPropertyChanged notifyPropertyChanged = viewModel as INotifyPropertyChanged;
            if (notifyPropertyChanged != null && propertyChangedDelegates != null && propertyChangedDelegates.Count > 0)
            {
                /* Damit die EventHandler auch abgehen, darf der Detailview die ViewModel.PropertyChanged nicht wegwerfen. */
                notifyPropertyChanged.PropertyChanged += (sender, e) =>
                {
                    foreach (var propertyChangedDelegate in propertyChangedDelegates)
                    {
                        // Names are matched ordinally and case-sensitively; dictionary keys are
                        // unique, so at most one action runs per notification.
                        if (String.Compare (e.PropertyName, propertyChangedDelegate.Key, StringComparison.Ordinal) == 0)
                            propertyChangedDelegate.Value.Invoke ();
                    }
                };
            }

            if (ControlExtension.IsParentVisible (view))
                CallUpdateModel ();
            else
                UpdateModelRequired = true;
        }

        private void CallUpdateModel ()
        {
            // The pending flag is cleared only after the action returns, so if it throws, the
            // refresh stays pending.
            UpdateModel.Invoke ();
            UpdateModelRequired = false;
        }
    }
}
