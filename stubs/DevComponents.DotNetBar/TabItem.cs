// Stand-in for DevComponents DotNetBar's TabItem: one tab of a TabControl, with the panel
// (AttachedControl) that shows while the tab is selected.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    [ToolboxItem(false)]
    public partial class TabItem : Component
    {
        private string text = "";
        private Control attachedControl;

        public TabItem(IContainer container)
        {
            container?.Add(this);
        }

        /// <summary>The tab control that holds this tab.</summary>
        internal TabControl Parent { get; set; }

        public string Name { get; set; } = "";

        public string Text
        {
            get { return text; }
            set { text = value ?? ""; Parent?.OnTabsChanged(); }
        }

        /// <summary>The panel shown while this tab is selected.</summary>
        public Control AttachedControl
        {
            get { return attachedControl; }
            set { attachedControl = value; Parent?.OnTabsChanged(); }
        }
    }
}
