/*
 * Holds one country server entry for a list view. The plain auto-properties raise no change
 * events, while Show and IsSelected notify so bound views update when an item is hidden or
 * selected.
 */
using System.Windows.Media;
using IxraTra.ViewModels.Base;

namespace IxraTra.ViewModels.ControlModels
{
    public class CountryServerItem : BaseViewModel
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public DrawingImage Img { get; set; }
        public string[] IPs { get; set; }
        public int ConnectionLevel { get; set; }
        public bool IsPremium { get; set; }
        /// <summary>
        /// Items start visible until something sets Show to false.
        /// </summary>
        private bool _Show = true;
        public bool Show
        {
            get { return _Show; }
            set { _Show = value; OnPropertyChanged(nameof(Show)); }
        }

        private bool _IsSelected ;
        public bool IsSelected
        {
            get { return _IsSelected; }
            set { _IsSelected = value; OnPropertyChanged(nameof(IsSelected)); }
        }
    }
}
