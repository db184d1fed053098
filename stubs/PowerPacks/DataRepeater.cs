// Stand-in for Microsoft.VisualBasic.PowerPacks.DataRepeater, which no package registry serves.
// It holds only the members that ColourSetEditor calls: a scrolling list that shows one item per
// entry of its DataSource, each a copy of the ItemTemplate's controls with their data bindings made
// again against that entry and their event handlers carried over. The items are made again
// whenever the DataSource's list changes. The ItemTemplate itself is not shown.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    public class DataRepeaterItem : Panel
    {
    }

    public class DataRepeater : Panel
    {
        private static readonly PropertyInfo EventsProperty =
            typeof(Component).GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic);
        private object dataSource;

        public DataRepeater()
        {
            AutoScroll = true;
            ItemTemplate = new DataRepeaterItem();
        }

        public DataRepeaterItem ItemTemplate { get; private set; }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                var list = dataSource as IBindingList;
                if (list != null)
                    list.ListChanged -= DataSource_ListChanged;
                dataSource = value;
                list = dataSource as IBindingList;
                if (list != null)
                    list.ListChanged += DataSource_ListChanged;
                MakeItems();
            }
        }

        private void DataSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            MakeItems();
        }

        private void MakeItems()
        {
            SuspendLayout();
            while (Controls.Count > 0)
                Controls[0].Dispose();
            var entries = dataSource as IEnumerable;
            var top = AutoScrollPosition.Y;
            foreach (var entry in entries ?? new object[0])
            {
                var item = new DataRepeaterItem { Location = new Point(AutoScrollPosition.X, top), Size = ItemTemplate.Size };
                top += ItemTemplate.Height;
                foreach (Control template in ItemTemplate.Controls)
                {
                    var copy = (Control)Activator.CreateInstance(template.GetType());
                    copy.Name = template.Name;
                    copy.Bounds = template.Bounds;
                    copy.Text = template.Text;
                    copy.Font = template.Font;
                    copy.Visible = template.Visible;
                    item.Controls.Add(copy);
                }
                Controls.Add(item);
                // Handlers and bindings come last, so a handler finds the whole row in place.
                for (var n = 0; n < item.Controls.Count; n++)
                {
                    var template = ItemTemplate.Controls[n];
                    var copy = item.Controls[n];
                    ((EventHandlerList)EventsProperty.GetValue(copy, null)).AddHandlers((EventHandlerList)EventsProperty.GetValue(template, null));
                    foreach (Binding binding in template.DataBindings)
                        copy.DataBindings.Add(new Binding(binding.PropertyName, entry, binding.BindingMemberInfo.BindingMember, binding.FormattingEnabled));
                }
            }
            ResumeLayout();
        }
    }
}
