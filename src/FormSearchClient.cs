/*
 * Finds active clients whose first name, last name, cell or home number contains the typed text,
 * and returns one phone number for the row the user picks. Enter in the box or the search button
 * runs the query. The query refills the visible rows and a hidden list of numbers, keeping both at
 * the same indexes. Double-clicking a row or clicking the choose button copies that row's number
 * into telephone and closes the dialog with OK. MySQLConnectionStr must be set before any search.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Net;

namespace System.Windows.Forms.Calendar
{
    public partial class FormSearchClient : Form
    {
        public string MySQLConnectionStr = "";
        public string telephone { get; set; }

        // Parallel to list_client items: the phone that FormItem reads for each client.
        private List<string> _list_telClient = new List<string>();

        public FormSearchClient()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the active clients whose first name, last name or one of the numbers contains the
        /// typed text. No match leaves the list empty.
        /// </summary>
        private void searchClient(string recherche)
        {
            string query = "SELECT prenomClient, nomClient, telCell, telMaison FROM Client " +
                           " WHERE actif=1 AND (prenomClient LIKE CONCAT('%',@recherche,'%') OR nomClient LIKE CONCAT('%',@recherche,'%') " +
                           "    OR telCell LIKE CONCAT('%',@recherche,'%') OR telMaison LIKE CONCAT('%',@recherche,'%')) ORDER BY nomClient, prenomClient ";

            DataTable dt = new DataTable();

            MySqlDataAdapter adapter = new MySqlDataAdapter(query, MySQLConnectionStr);
            // The trimmed text is bound once and wrapped in % on both sides, so a fragment matches
            // anywhere. Any % or _ the user types also acts as a LIKE wildcard.
            adapter.SelectCommand.Parameters.AddWithValue("@recherche", recherche.Trim());
            adapter.Fill(dt);

            // Both lists are cleared together, so a search with no match leaves nothing
            // selectable.
            _list_telClient.Clear();
            list_client.Items.Clear();
            int count = dt.Rows.Count;
            for (int i = 0; i < count; i++)
            {
                // When the cell number is empty, the ten characters come from the home number
                // instead.
                string telCell = dt.Rows[i].ItemArray[2].ToString();
                string telMaison = dt.Rows[i].ItemArray[3].ToString();
                // The first ten characters of cell then home, as FormItem reads a client's number.
                _list_telClient.Add((telCell + telMaison).Substring(0, 10));
                // Names are HTML-decoded because the stored names may hold entities.
                list_client.Items.Add(WebUtility.HtmlDecode(dt.Rows[i].ItemArray[0].ToString()) + " " + WebUtility.HtmlDecode(dt.Rows[i].ItemArray[1].ToString()) +
                                      "   Cell: " + telCell + "   Fixe: " + telMaison);
            }
        }

        private void chooseClient()
        {
            // With no row selected, nothing is set and the dialog stays open.
            if (list_client.SelectedIndex >= 0)
            {
                // This index is valid in _list_telClient because both lists were filled in the
                // same loop.
                telephone = _list_telClient[list_client.SelectedIndex];
                DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }

        private void btn_search_Click(object sender, EventArgs e)
        {
            searchClient(tx_search.Text);
        }

        private void tx_search_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                searchClient(tx_search.Text);
                // Keeps the Enter key from being passed on to the text box.
                e.SuppressKeyPress = true;
            }
        }

        private void btn_choose_Click(object sender, EventArgs e)
        {
            chooseClient();
        }

        private void list_client_DoubleClick(object sender, EventArgs e)
        {
            chooseClient();
        }
    }
}
