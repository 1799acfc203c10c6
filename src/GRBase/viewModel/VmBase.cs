/*
 * Base class for view models: notify raises PropertyChanged for the given property name, and does
 * nothing when no handler is attached.
 */
using System.ComponentModel;

namespace GRBase.viewModel
{
    public class VmBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void notify(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
