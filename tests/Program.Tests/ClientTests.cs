/*
 * Checks how the appointment form finds, creates and edits clients and their animals: through the
 * phone box, the advanced search dialog, and the client and animal panels. Each test begins from
 * the database Reset builds, adds its own clients, and reads results back from both the form's
 * controls and the Client and Animal tables. Modals answers message boxes, with Yes or No where a
 * test must take one branch of the duplicate-number prompt.
 */
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Calendar;
using Xunit;
using static Program.Tests.Salon;

namespace Program.Tests
{
    public class ClientTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test starts from a freshly seeded
        /// database.
        /// </summary>
        public ClientTests() { Reset(); }

        [Fact]
        public void PhoneLookupFillsClientAndAnimals()
        {
            // The last name is stored HTML-encoded; the form is expected to show it decoded.
            long idClient = AddClient("Julie", "C&ocirc;t&eacute;", "5145550101", "4505550102");
            AddAnimal(idClient, "Rex");
            using (FormItem form = Open())
            {
                Get<TextBox>(form, "tx_tel").Text = "5145550101";
                Key(form, "tx_tel_KeyDown", Keys.Return);

                Assert.Equal("Julie", Get<TextBox>(form, "tx_prenom").Text);
                Assert.Equal("Côté", Get<TextBox>(form, "tx_nom").Text);
                Assert.Equal("5145550101", Get<TextBox>(form, "tx_cell").Text);
                Assert.Equal("4505550102", Get<TextBox>(form, "tx_telMaison").Text);
                // 45$ / 1h45 is the small size's 40$ and 1.5 h plus the Caniche surcharge. A
                // trailing entry offers a new animal.
                Assert.Equal(new object[] { "Rex (Caniche) 45$ / 1h45", "Nouvel animal" }, Get<ComboBox>(form, "list_animal").Items.Cast<object>());
                Assert.False(Get<Label>(form, "lbl_invalide").Visible);

                // A nine-digit number shows the invalid label and clears the client fields.
                Get<TextBox>(form, "tx_tel").Text = "514555010";
                Key(form, "tx_tel_KeyDown", Keys.Return);
                Assert.True(Get<Label>(form, "lbl_invalide").Visible);
                Assert.Equal("", Get<TextBox>(form, "tx_nom").Text);
            }
        }

        [Fact]
        public void AdvancedSearchLoadsChosenClient()
        {
            // This client has only a home number and no "ôt" in the name, so the search matches
            // one row.
            AddClient("Marc", "Gagnon", "", "4505550199");
            long idClient = AddClient("Julie", "Côté", "5145550101");
            AddAnimal(idClient, "Rex");
            using (FormItem form = Open())
            {
                int listed = -1;
                // The search dialog has no msgbox_text field, so Modals hands it to act. act
                // searches, selects the first row and chooses it as a user would.
                Modals(() => Click(form, "btn_searchCllient_Click"), act: dialog =>
                {
                    Get<TextBox>(dialog, "tx_search").Text = "ôt";
                    Key(dialog, "tx_search_KeyDown", Keys.Return);
                    ListBox list = Get<ListBox>(dialog, "list_client");
                    listed = list.Items.Count;
                    list.SelectedIndex = 0;
                    Click(dialog, "btn_choose_Click");
                });

                Assert.Equal(1, listed);
                // The chosen number comes back through telephone. The form then loads that
                // client's id, name and animals.
                Assert.Equal("5145550101", Get<TextBox>(form, "tx_tel").Text);
                Assert.Equal("Côté", Get<TextBox>(form, "tx_nom").Text);
                Assert.Equal(idClient.ToString(), Get<TextBox>(form, "tx_idClient").Text);
                Assert.Equal("Rex (Caniche) 45$ / 1h45", Get<ComboBox>(form, "list_animal").Items[0]);
            }
        }
        [Fact]
        public void NewClientIsSavedWithOnlyNewAnimal()
        {
            // An unknown number lands in the cell box, and the name boxes are open for typing.
            using (FormItem form = OpenClient("5145550111"))
            {
                Assert.Equal("5145550111", Get<TextBox>(form, "tx_cell").Text);
                Assert.True(Get<TextBox>(form, "tx_nom").Enabled);
                Get<TextBox>(form, "tx_prenom").Text = "Paul";
                Get<TextBox>(form, "tx_nom").Text = "Lavoie";
                Assert.Empty(Modals(() => Click(form, "btn_saveClient_Click")));

                // After saving, tx_idClient holds the new row's id, and the row is stored active.
                Assert.Equal("Lavoie|5145550111|1", Scalar("SELECT CONCAT_WS('|', nomClient, telCell, actif) FROM Client WHERE idClient = @p0", Get<TextBox>(form, "tx_idClient").Text));
                // A new client has no animals, so only the new-animal entry is offered.
                Assert.Equal(new object[] { "Nouvel animal" }, Get<ComboBox>(form, "list_animal").Items.Cast<object>());
            }
        }

        [Fact]
        public void NewClientRefusesEmptyNameAndTakenNumber()
        {
            long idJulie = AddClient("Julie", "Côté", "5145550101", "4505550102");
            using (FormItem form = OpenClient("5145550111"))
            {
                Get<TextBox>(form, "tx_prenom").Text = "Paul";
                // The missing last name gives a single message that lists the invalid fields.
                var messages = Modals(() => Click(form, "btn_saveClient_Click"));
                Assert.StartsWith("CHAMPS INVALIDES", Assert.Single(messages));
                Assert.Contains("Le nom est obligatoire", messages[0]);

                Get<TextBox>(form, "tx_nom").Text = "Lavoie";
                Get<TextBox>(form, "tx_telMaison").Text = "4505550102";
                // A home number already on file triggers a prompt naming that client in upper
                // case. Answering No leaves the form as it is and saves nothing.
                messages = Modals(() => Click(form, "btn_saveClient_Click"), DialogResult.No);
                Assert.Contains("Le client JULIE CÔTÉ a déjà les numéros suivants", Assert.Single(messages));

                // Opening the other client when only the cell number was typed.
                Get<TextBox>(form, "tx_telMaison").Text = "";
                Get<TextBox>(form, "tx_cell").Text = "5145550101";
                // Answering Yes loads the existing client instead of creating one.
                Modals(() => Click(form, "btn_saveClient_Click"), DialogResult.Yes);
                Assert.Equal(idJulie.ToString(), Get<TextBox>(form, "tx_idClient").Text);
                Assert.Equal("Côté", Get<TextBox>(form, "tx_nom").Text);
            }
            // None of the three attempts created a second client.
            Assert.Equal("1", Scalar("SELECT COUNT(*) FROM Client"));
        }

        [Fact]
        public void EditClientUpdatesRow()
        {
            long idClient = AddClient("Julie", "Côté", "5145550101");
            using (FormItem form = OpenClient("5145550101"))
            {
                // The edit button must be clicked before the name changes are saved as an update.
                Click(form, "btn_edit_Click");
                Get<TextBox>(form, "tx_nom").Text = "Tremblay";
                Assert.Empty(Modals(() => Click(form, "btn_saveClient_Click")));
            }
            Assert.Equal("Tremblay", Scalar("SELECT nomClient FROM Client WHERE idClient = @p0", idClient));
            // The existing row is changed in place, not duplicated.
            Assert.Equal("1", Scalar("SELECT COUNT(*) FROM Client"));
        }

        [Fact]
        public void NewAnimalIsSavedAndSelected()
        {
            long idClient = AddClient("Julie", "Côté", "5145550101");
            using (FormItem form = OpenClient("5145550101"))
            {
                // With no animals, index 0 is the new-animal entry. Choosing it opens the animal
                // panel with the seeded species.
                Get<ComboBox>(form, "list_animal").SelectedIndex = 0;
                Assert.True(Get<Panel>(form, "pnl_animal").Visible);
                Assert.Equal(new object[] { "Chien", "Chat" }, Get<ComboBox>(form, "list_espece").Items.Cast<object>());

                // A save without a name is refused before anything is written.
                var messages = Modals(() => Click(form, "btn_saveAnimal_Click"));
                Assert.Contains("Le nom de l'animal est obligatoire", Assert.Single(messages));
                Assert.Equal("0", Scalar("SELECT COUNT(*) FROM Animal"));

                Get<ComboBox>(form, "list_race").Text = "nich";
                // Leaving the race box completes the partial text to the matching race.
                Click(form, "list_race_Leave");
                Assert.Equal("Caniche", Get<ComboBox>(form, "list_race").Text);
                Get<TextBox>(form, "tx_nomAnimal").Text = "Fido";
                Assert.Empty(Modals(() => Click(form, "btn_saveAnimal_Click")));

                // The new animal is stored with race 1 and becomes the selected entry. Its care
                // list is then filled.
                Assert.Equal("Fido|1", Scalar("SELECT CONCAT_WS('|', nomAnimal, idRace) FROM Animal WHERE idClient = @p0", idClient));
                Assert.Equal("Fido (Caniche) 45$ / 1h45", Get<ComboBox>(form, "list_animal").Text);
                Assert.True(Get<ComboBox>(form, "list_soins").Items.Count > 0);
            }
        }
    }
}
