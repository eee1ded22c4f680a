// Stand-in for Word's command bars (Office's menus and toolbars): bars, popups and buttons that
// keep what the add-in sets on them, so the host window can show them and raise their Click.
using System;
using System.Collections.Generic;
using System.Linq;

namespace WordHost
{
    public class Bars : MarshalByRefObject
    {
        public readonly List<Bar> Items = new List<Bar>();

        /// <summary>Like Office, an unknown name throws.</summary>
        public Bar this[object Index]
        {
            get { return Items.First(b => b.Name == (string)Index); }
        }

        public Bar Add(object Name, object Position, object MenuBar, object Temporary)
        {
            Bar bar = new Bar { Name = Name as string };
            Items.Add(bar);
            return bar;
        }

        /// <summary>Searches every bar, through its popups, for the first control with this tag.</summary>
        public Control FindControl(object Type, object Id, object Tag, object Visible)
        {
            return Items.SelectMany(b => b.Controls.All()).FirstOrDefault(c => c.Tag == (string)Tag);
        }
    }

    public class Bar : MarshalByRefObject
    {
        public string Name { get; set; }
        public bool Visible { get; set; }
        public Controls Controls { get; } = new Controls();
    }

    public class Controls : MarshalByRefObject
    {
        private const int msoControlButton = 1;
        private const int msoControlPopup = 10;
        public readonly List<Control> Items = new List<Control>();

        /// <summary>msoControlPopup adds a popup, msoControlButton a button.</summary>
        public Control Add(object Type, object Id, object Parameter, object Before, object Temporary)
        {
            Control control;
            switch (Convert.ToInt32(Type))
            {
                case msoControlPopup: control = new Popup(); break;
                case msoControlButton: control = new Button(); break;
                default: throw new NotSupportedException(Type.ToString());
            }
            Items.Add(control);
            return control;
        }

        /// <summary>Takes a caption or a 1-based position; like Office, anything else throws.</summary>
        public Control this[object Index]
        {
            get { return Index is int ? Items[(int)Index - 1] : Items.First(c => c.Caption == (string)Index); }
        }

        public IEnumerable<Control> All()
        {
            return Items.SelectMany(c => new[] { c }.Concat(c is Popup ? ((Popup)c).Controls.All() : new Control[0]));
        }
    }

    public abstract class Control : MarshalByRefObject
    {
        public string Caption { get; set; }
        public string Tag { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
    }

    public class Popup : Control
    {
        public Controls Controls { get; } = new Controls();
    }

    public class Button : Control
    {
        private Delegate click;

        public object Style { get; set; }

        /// <summary>The add-in's Click event handlers.</summary>
        public void add_Click(Delegate handler) { click = Delegate.Combine(click, handler); }
        public void remove_Click(Delegate handler) { click = Delegate.Remove(click, handler); }

        /// <summary>
        /// Picks the button. As in Word, an exception from the add-in's handler does not end the
        /// host: it is written to the console.
        /// </summary>
        public void Execute()
        {
            try
            {
                click?.DynamicInvoke(ComProxy.Wrap(this), false);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.InnerException ?? e);
            }
        }
    }
}
