using System.Collections.Generic;

namespace MideTec
{
    /// <summary>
    /// A named group of command buttons; Buttons holds the command text of each.
    /// </summary>
    public class ButtonGroup
    {
        public string Name { get; set; }
        public List<string> Buttons { get; set; }

        public ButtonGroup(string name, List<string> commands)
        {
            Name = name;
            Buttons = commands;
        }

        public void add(string command)
        {
            Buttons.Add(command);
        }

        public void remove(string command)
        {
            Buttons.RemoveAll(b => b == command);
        }
    }
}
