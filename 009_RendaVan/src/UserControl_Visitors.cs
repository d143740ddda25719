/*
 * Queries the visitor log through DbTableVisitorLogs for one calendar day and a PIN text, lists
 * the matching visits and shows details for the selected one. As in UserControl_Hosts, each query
 * creates a new table object set up from the VS200 database settings in Global.Config. Rows arrive
 * through OnAddRecordToListView only while Search runs. Each item keeps its visitor record id in
 * Tag. The details query sends that id with the date the picker shows at selection time, so
 * changing the date after a search changes the date used for details.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WelteDor.Database;

namespace RendaVan
{
    /// <summary>
    /// Lists a day's visitors from the visitor log, optionally by one-time PIN; selecting a visitor
    /// shows the visit's details.
    /// </summary>
    public class UserControl_Visitors : UserControl_Base
    {
        private DateTimePicker dateTimePickerVisit;
        private CustomEditBox textBoxOTP;
        private CustomButton buttonSearch;
        private ListView listViewVisitors;
        private TextBox textBoxDetails;
        private Label labelError;

        public UserControl_Visitors()
        {
            dateTimePickerVisit = new DateTimePicker();
            textBoxOTP = new CustomEditBox();
            buttonSearch = new CustomButton();
            listViewVisitors = new ListView();
            textBoxDetails = new TextBox();
            labelError = new Label();
            SuspendLayout();
            Label labelDate = new Label();
            labelDate.Location = new Point(10, 12);
            labelDate.Size = new Size(80, 22);
            labelDate.Text = "Visit date:";
            labelDate.TextAlign = ContentAlignment.MiddleRight;
            // The short format shows only the date, and each query also removes the time of day
            // with .Date.
            dateTimePickerVisit.Format = DateTimePickerFormat.Short;
            dateTimePickerVisit.Location = new Point(94, 12);
            dateTimePickerVisit.Name = "dateTimePickerVisit";
            dateTimePickerVisit.Size = new Size(150, 22);
            Label labelOTP = new Label();
            labelOTP.Location = new Point(260, 12);
            labelOTP.Size = new Size(80, 22);
            labelOTP.Text = "PIN:";
            labelOTP.TextAlign = ContentAlignment.MiddleRight;
            textBoxOTP.Location = new Point(344, 12);
            textBoxOTP.Name = "textBoxOTP";
            textBoxOTP.Size = new Size(150, 22);
            buttonSearch.BackColor = Color.FromArgb(40, 96, 144);
            buttonSearch.FlatStyle = FlatStyle.Flat;
            buttonSearch.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonSearch.ForeColor = Color.WhiteSmoke;
            buttonSearch.Location = new Point(700, 8);
            buttonSearch.Name = "buttonSearch";
            buttonSearch.Size = new Size(111, 30);
            buttonSearch.Text = "Search";
            buttonSearch.UseVisualStyleBackColor = false;
            buttonSearch.Click += buttonSearch_Click;
            // Reuses the column helper, giving 820 / 4 - 6 = 199 pixels per column.
            UserControl_Hosts.SetupListView(listViewVisitors, "listViewVisitors", new Point(10, 46), new Size(820, 190), "Host", "Visitor", "Area group", "Booked");
            listViewVisitors.SelectedIndexChanged += listViewVisitors_SelectedIndexChanged;
            textBoxDetails.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBoxDetails.Location = new Point(10, 244);
            textBoxDetails.Multiline = true;
            textBoxDetails.Name = "textBoxDetails";
            textBoxDetails.ReadOnly = true;
            // The five detail lines can be taller than 110 pixels, hence the vertical scroll bar.
            textBoxDetails.ScrollBars = ScrollBars.Vertical;
            textBoxDetails.Size = new Size(820, 110);
            labelError.ForeColor = Color.Red;
            labelError.Location = new Point(10, 360);
            labelError.Name = "labelError";
            labelError.Size = new Size(820, 22);
            Controls.Add(labelDate);
            Controls.Add(dateTimePickerVisit);
            Controls.Add(labelOTP);
            Controls.Add(textBoxOTP);
            Controls.Add(buttonSearch);
            Controls.Add(listViewVisitors);
            Controls.Add(textBoxDetails);
            Controls.Add(labelError);
            Name = "UserControl_Visitors";
            Size = new Size(840, 390);
            ResumeLayout(false);
        }

        private DbTableVisitorLogs CreateTable()
        {
            DbTableVisitorLogs table = new DbTableVisitorLogs();
            table.SetDbData(Global.Config.Settings.VS200_DbPath, Global.Config.Settings.VS200_DbUsername, Global.Config.Settings.VS200_DbPassword);
            return table;
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            // Everything from the previous search is cleared before the new query runs.
            listViewVisitors.Items.Clear();
            textBoxDetails.Text = string.Empty;
            labelError.Text = string.Empty;

            DbTableVisitorLogs table = CreateTable();
            table.OnAddRecordToListView += Table_OnAddRecordToListView;
            string error;
            // The PIN is passed exactly as typed, without trimming, and .Date removes the time of
            // day from the picker value.
            if (!table.Search(textBoxOTP.Text, dateTimePickerVisit.Value.Date, out error))
            {
                // A failed search that returns no error text is reported as having no log for the
                // chosen date.
                labelError.Text = string.IsNullOrWhiteSpace(error) ? "No visitor log for this date" : error;
            }
            table.OnAddRecordToListView -= Table_OnAddRecordToListView;
        }

        private void Table_OnAddRecordToListView(DbTableVisitorLogs_Search_Record record)
        {
            ListViewItem item = new ListViewItem(new string[] { record.HostFullName, record.VisitorFullName, record.VisitorAG.ToString(), record.BookingDate.ToString() });
            // The selection handler casts this Tag back with (long).
            item.Tag = record.VisitorRecordId;
            listViewVisitors.Items.Add(item);
        }

        private void listViewVisitors_SelectedIndexChanged(object sender, EventArgs e)
        {
            textBoxDetails.Text = string.Empty;
            // With no selection, for example while a search clears the list, the details stay
            // empty.
            if (listViewVisitors.SelectedItems.Count == 0) return;

            DbTableVisitorLogs_Search_Record record;
            string error;
            // The visitor is looked up again using the picker's current date together with the
            // stored id.
            if (!CreateTable().GetVisitor(dateTimePickerVisit.Value.Date, (long)listViewVisitors.SelectedItems[0].Tag, out record, out error))
            {
                // The details box stays empty, and the message remains until the next search
                // clears it.
                labelError.Text = error;
                return;
            }
            // Five lines are built: host, visitor, booking dates, arrival and departure.
            textBoxDetails.Text = string.Join(Environment.NewLine, new string[]
            {
                string.Format("Host: {0}, phone {1}", record.HostFullName, record.HostPhone),
                string.Format("Visitor: {0}, phone {1}, area group {2}", record.VisitorFullName, record.VisitorPhone, record.VisitorAG),
                string.Format("Booked: {0}, visit date: {1}, received: {2}", record.BookingDate, record.VisitDate, record.ReceivedDt),
                string.Format("Arrival: {0}, car {1} {2}, passengers {3}", record.Arrival.Dt, record.Arrival.CarRegNumber, record.Arrival.CarDescription, record.Arrival.Passengers),
                string.Format("Departure: {0}, car {1} {2}, passengers {3}", record.Departure.Dt, record.Departure.CarRegNumber, record.Departure.CarDescription, record.Departure.Passengers)
            });
        }
    }
}
