/*
 * Plain data holders: COsbSwitch carries an id, name, back color and left/right positions as
 * strings, and COsbSwitchVieModel holds an observable collection of them plus a command property.
 */
namespace ARS_900PC.Controls.DataBind
{
    using System.Collections.ObjectModel;
    using System.Windows.Input;

    public class COsbSwitch
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string BackColor { get; set; }
        public string PosLeft { get; set; }
        public string PosRight { get; set; }
    }

    public class COsbSwitchVieModel
    {
        public ObservableCollection<COsbSwitch> ItemData { get; set; } = new ObservableCollection<COsbSwitch>();
        public ICommand AddSearchItem { get; }

    }
}
