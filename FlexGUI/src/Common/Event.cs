using FlexGUI.Interface;

namespace FlexGUI.Common
{
    /// <summary>
    /// A control event, by name, and the command it runs.
    /// </summary>
    public class Event
    {
        public string Name { get; set; }

        public ICommand Command { get; set; }
    }
}
