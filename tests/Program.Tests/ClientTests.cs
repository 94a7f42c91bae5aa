using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Calendar;
using Xunit;
using static Program.Tests.Salon;

namespace Program.Tests
{
    public class ClientTests
    {
        public ClientTests() { Reset(); }

        [Fact]
        public void PhoneLookupFillsClientAndAnimals()
        {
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
                Assert.Equal(new object[] { "Rex (Caniche) 45$ / 1h45", "Nouvel animal" }, Get<ComboBox>(form, "list_animal").Items.Cast<object>());
                Assert.False(Get<Label>(form, "lbl_invalide").Visible);

                Get<TextBox>(form, "tx_tel").Text = "514555010";
                Key(form, "tx_tel_KeyDown", Keys.Return);
                Assert.True(Get<Label>(form, "lbl_invalide").Visible);
                Assert.Equal("", Get<TextBox>(form, "tx_nom").Text);
            }
        }

        [Fact]
        public void AdvancedSearchLoadsChosenClient()
        {
            AddClient("Marc", "Gagnon", "", "4505550199");
            long idClient = AddClient("Julie", "Côté", "5145550101");
            AddAnimal(idClient, "Rex");
            using (FormItem form = Open())
            {
                int listed = -1;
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
                Assert.Equal("5145550101", Get<TextBox>(form, "tx_tel").Text);
                Assert.Equal("Côté", Get<TextBox>(form, "tx_nom").Text);
                Assert.Equal(idClient.ToString(), Get<TextBox>(form, "tx_idClient").Text);
                Assert.Equal("Rex (Caniche) 45$ / 1h45", Get<ComboBox>(form, "list_animal").Items[0]);
            }
        }
    }
}
