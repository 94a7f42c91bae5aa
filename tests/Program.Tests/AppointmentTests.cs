using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Calendar;
using Xunit;
using static Program.Tests.Salon;

namespace Program.Tests
{
    public class AppointmentTests
    {
        private readonly long idClient;
        private readonly long idRex;

        public AppointmentTests()
        {
            Reset();
            idClient = AddClient("Julie", "Côté", "5145550101");
            idRex = AddAnimal(idClient, "Rex");
        }

        private static string Row(string column, long id)
        {
            return Scalar("SELECT " + column + " FROM CaseHoraire WHERE idCaseHoraire = @p0", id);
        }

        /// <summary>Chooses the first animal and clicks Enregistrer; returns the messages shown.</summary>
        private static System.Collections.Generic.List<string> Save(FormItem form)
        {
            return Modals(() => { Get<ComboBox>(form, "list_animal").SelectedIndex = 0; Click(form, "btn_save_Click"); });
        }

        [Fact]
        public void HomeVisitMarkerIsSavedAndRemoved()
        {
            long id;
            using (FormItem form = OpenClient("5145550101"))
            {
                Get<CheckBox>(form, "cb_domicile").Checked = true;
                Get<TextBox>(form, "tx_noteRDV").Text = "Chien nerveux";
                Assert.Empty(Save(form));
                id = form.itemIdItem;
                Assert.EndsWith("*Note: **Domicile**" + Environment.NewLine + "Chien nerveux", form.itemText);
            }
            Assert.Equal("**Domicile**" + Environment.NewLine + "Chien nerveux", Row("noteRDV", id));

            using (FormItem form = OpenClient("5145550101", id))
            {
                Call(form, "setNoteRDV");
                Assert.Empty(Save(form));
            }
            Assert.Equal(Environment.NewLine + "Chien nerveux", Row("noteRDV", id));
        }
    }
}
