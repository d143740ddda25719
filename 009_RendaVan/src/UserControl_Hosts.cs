/*
 * Searches hosts through DbTableHostAndAddresses using three trimmed text fields. It fills one
 * list with the matching hosts and a second list with the addresses of the selected host. Each
 * query creates a new table object, configured from the VS200 database path and credentials
 * currently in Global.Config. Search results arrive through the table's OnAddRecordToListView
 * event, which is subscribed only around a single Search call. Each host item keeps its record id
 * in Tag so the selection handler can reload that host. Errors from either query appear in the red
 * label at the bottom.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WelteDor.Database;

namespace RendaVan
{
    /// <summary>
    /// Searches the VS200 hosts by name, surname or address; selecting a host lists its addresses.
    /// </summary>
    public class UserControl_Hosts : UserControl_Base
    {
        private CustomEditBox textBoxName;
        private CustomEditBox textBoxSurname;
        private CustomEditBox textBoxAddress;
        private CustomButton buttonSearch;
        private ListView listViewHosts;
        private ListView listViewAddresses;
        private Label labelError;

        public UserControl_Hosts()
        {
            textBoxName = new CustomEditBox();
            textBoxSurname = new CustomEditBox();
            textBoxAddress = new CustomEditBox();
            buttonSearch = new CustomButton();
            listViewHosts = new ListView();
            listViewAddresses = new ListView();
            labelError = new Label();
            SuspendLayout();
            AddSearchBox("Name:", textBoxName, 10);
            AddSearchBox("Surname:", textBoxSurname, 230);
            AddSearchBox("Address:", textBoxAddress, 450);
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
            SetupListView(listViewHosts, "listViewHosts", new Point(10, 46), new Size(820, 190), "Name", "Nick name", "Phone", "Email");
            listViewHosts.SelectedIndexChanged += listViewHosts_SelectedIndexChanged;
            SetupListView(listViewAddresses, "listViewAddresses", new Point(10, 244), new Size(820, 110), "Address", "Area group", "Last updated");
            labelError.ForeColor = Color.Red;
            labelError.Location = new Point(10, 360);
            labelError.Name = "labelError";
            labelError.Size = new Size(820, 22);
            Controls.Add(buttonSearch);
            Controls.Add(listViewHosts);
            Controls.Add(listViewAddresses);
            Controls.Add(labelError);
            Name = "UserControl_Hosts";
            Size = new Size(840, 390);
            ResumeLayout(false);
        }

        /// <summary>
        /// Places a right-aligned 80-pixel label at y 12, with its box starting 84 pixels further
        /// right. Example: for x 230, the label spans 230 to 310 and the box spans 314 to 444.
        /// </summary>
        private void AddSearchBox(string text, CustomEditBox textBox, int x)
        {
            Label label = new Label();
            label.Location = new Point(x, 12);
            label.Size = new Size(80, 22);
            label.Text = text;
            label.TextAlign = ContentAlignment.MiddleRight;
            textBox.Location = new Point(x + 84, 12);
            textBox.Size = new Size(130, 22);
            Controls.Add(label);
            Controls.Add(textBox);
        }

        /// <summary>
        /// Also used by UserControl_Visitors. The width is split evenly with integer division,
        /// minus 6 pixels per column. Example: 820 pixels with four columns gives 820 / 4 - 6 = 199
        /// each. With HideSelection off, the chosen row stays highlighted after focus moves to
        /// another control.
        /// </summary>
        internal static void SetupListView(ListView listView, string name, Point location, Size size, params string[] columns)
        {
            listView.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            listView.FullRowSelect = true;
            listView.HideSelection = false;
            listView.Location = location;
            listView.MultiSelect = false;
            listView.Name = name;
            listView.Size = size;
            listView.View = View.Details;
            foreach (string column in columns)
            {
                listView.Columns.Add(column, size.Width / columns.Length - 6);
            }
        }

        /// <summary>
        /// The database settings are read on every call, so a change made in the settings view
        /// applies to the next query.
        /// </summary>
        private DbTableHostAndAddresses CreateTable()
        {
            DbTableHostAndAddresses table = new DbTableHostAndAddresses();
            table.SetDbData(Global.Config.Settings.VS200_DbPath, Global.Config.Settings.VS200_DbUsername, Global.Config.Settings.VS200_DbPassword);
            return table;
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            // Both lists are cleared first, so the address list never shows a host from an earlier
            // search.
            listViewHosts.Items.Clear();
            listViewAddresses.Items.Clear();
            labelError.Text = string.Empty;

            DbTableHostAndAddresses table = CreateTable();
            // Rows are added by this handler while Search runs, and it is detached again once
            // Search returns.
            table.OnAddRecordToListView += Table_OnAddRecordToListView;
            string error;
            if (!table.Search(textBoxName.Text.Trim(), textBoxSurname.Text.Trim(), textBoxAddress.Text.Trim(), out error))
            {
                // A failed search that returns no error text is reported as missing search terms.
                labelError.Text = string.IsNullOrWhiteSpace(error) ? "Enter a name, surname or address" : error;
            }
            table.OnAddRecordToListView -= Table_OnAddRecordToListView;
        }

        private void Table_OnAddRecordToListView(DbTableHostAndAddresses_Search_Record record)
        {
            ListViewItem item = new ListViewItem(new string[] { record.FullName, record.NickName, record.Phone, record.Email });
            // The selection handler casts this Tag back with (long).
            item.Tag = record.HostRecordId;
            listViewHosts.Items.Add(item);
        }

        private void listViewHosts_SelectedIndexChanged(object sender, EventArgs e)
        {
            listViewAddresses.Items.Clear();
            // Clearing the items during a new search also fires this event, which leaves the
            // address list empty.
            if (listViewHosts.SelectedItems.Count == 0) return;

            DbTableHostAndAddresses_Search_Record record;
            string error;
            // The host is fetched from the database again by its id instead of reusing the search
            // row. On failure, the address list stays empty.
            if (!CreateTable().GetHost((long)listViewHosts.SelectedItems[0].Tag, out record, out error))
            {
                labelError.Text = error;
                return;
            }
            foreach (DbTableHostAddressRecord address in record.Addresses)
            {
                // Blank addresses are left out of the list.
                if (string.IsNullOrWhiteSpace(address.Address)) continue;
                listViewAddresses.Items.Add(new ListViewItem(new string[] { address.Address, address.AreaGroup.ToString(), address.LastUpdatedDT.ToString() }));
            }
        }
    }
}
