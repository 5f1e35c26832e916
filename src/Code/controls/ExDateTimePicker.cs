/*
 * Joins two pickers into a single DateTime value: one shows the date, and the other shows the time
 * of day with up-down arrows.
 */
using System;
using System.Windows.Forms;

namespace Code.controls
{
    /// <summary>
    /// Picks a date and a time of day as one value.
    /// </summary>
    public class ExDateTimePicker : UserControl
    {
        private DateTimePicker _date;
        private DateTimePicker _time;

        public ExDateTimePicker()
        {
            _date = new DateTimePicker();
            _date.Name = "_date";
            _date.Format = DateTimePickerFormat.Short;
            _date.Width = 150;
            _date.Dock = DockStyle.Left;
            _time = new DateTimePicker();
            _time.Name = "_time";
            _time.Format = DateTimePickerFormat.Time;
            _time.ShowUpDown = true;
            _time.Width = 100;
            _time.Dock = DockStyle.Left;
            // The time is added before the date because left docking lays out the last-added
            // control first. That puts the date at the left edge and the time beside it.
            Controls.Add(_time);
            Controls.Add(_date);
        }

        public DateTime Value
        {
            // The day is taken from _date and the clock from _time, so a picked day with 14:30 in
            // _time gives that day at 14:30.
            get { return _date.Value.Date + _time.Value.TimeOfDay; }
            set { _date.Value = value; _time.Value = value; }
        }
    }
}
