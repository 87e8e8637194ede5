using System.ComponentModel;

namespace PlcModel.baseTypes
{
    /// <summary>
    /// Base of the PLC model objects: raises PropertyChanged so that views bound to them update.
    /// </summary>
    public class DisplayData : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
