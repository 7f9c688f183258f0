/*
 * Backs one tab of interventions: its title, the interventions shown, an empty-list label, and a
 * refresh command with a refreshing flag.
 */
using GARNODOR.BusinessObject;
using DaldeZo.Library.Notify;
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace GARNODOR.Mobile.Model.Intervention
{
    public class TabIntervention : NotifyObject
    {
        private ObservableCollection<GARNODOR.BusinessObject.Intervention> interventionListByTab;
        private bool isRefreshing;
        public String EmptyListLabel { get; set; }

        public ObservableCollection<GARNODOR.BusinessObject.Intervention> InterventionListByTab
        {
            get => interventionListByTab; set
            {
                // Replacing the whole collection goes through Set. Items added to or removed from
                // it raise ObservableCollection's own change events instead.
                this.Set(ref interventionListByTab, value);
            }
        }

        public bool IsRefreshing
        {
            get => isRefreshing;
            set
            {
                this.Set(ref isRefreshing, value);
            }
        }

        public ICommand RefreshCommand { get; set; }

        public String TabTitle { get; set; }
    }

}
