/*
 * Drives the appointment form against the test database the way a user would, then checks both its
 * controls and the CaseHoraire rows it writes. Each test starts from a freshly reset database
 * holding one client and one Caniche, opens the form on that client's cell number, sets controls
 * through reflection and answers message boxes through Modals. Expected prices and durations come
 * from the size, race and care rows that Reset seeds. Stored decimals are compared as text with
 * comma separators.
 */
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

        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test. Each test
        /// therefore sees only this client and this dog.
        /// </summary>
        public AppointmentTests()
        {
            Reset();
            idClient = AddClient("Julie", "Côté", "5145550101");
            idRex = AddAnimal(idClient, "Rex");
        }

        private static string Row(string column, long id)
        {
            // The column name is pasted into the SQL text because identifiers cannot be bound as
            // parameters; only the id is bound as @p0.
            return Scalar("SELECT " + column + " FROM CaseHoraire WHERE idCaseHoraire = @p0", id);
        }

        /// <summary>Chooses the first animal and clicks Enregistrer; returns the messages shown.</summary>
        private static System.Collections.Generic.List<string> Save(FormItem form)
        {
            // Saving requires an animal. With only the constructor's dog on file, index 0 is that
            // dog.
            return Modals(() => { Get<ComboBox>(form, "list_animal").SelectedIndex = 0; Click(form, "btn_save_Click"); });
        }

        [Fact]
        public void HomeVisitMarkerIsSavedAndRemoved()
        {
            long id;
            using (FormItem form = OpenClient("5145550101"))
            {
                // Ticking the home-visit box puts the marker line above the note. The calendar
                // text shows the marker after a "*Note: " prefix.
                Get<CheckBox>(form, "cb_domicile").Checked = true;
                Get<TextBox>(form, "tx_noteRDV").Text = "Chien nerveux";
                Assert.Empty(Save(form));
                id = form.itemIdItem;
                Assert.EndsWith("*Note: **Domicile**" + Environment.NewLine + "Chien nerveux", form.itemText);
            }
            Assert.Equal("**Domicile**" + Environment.NewLine + "Chien nerveux", Row("noteRDV", id));

            // After reopening the saved appointment and reloading its note, a second save drops
            // the marker but keeps the line break that followed it.
            using (FormItem form = OpenClient("5145550101", id))
            {
                Call(form, "setNoteRDV");
                Assert.Empty(Save(form));
            }
            Assert.Equal(Environment.NewLine + "Chien nerveux", Row("noteRDV", id));
        }
        [Fact]
        public void CareListAndEstimateFollowGroomerRaceAndAnimal()
        {
            // Race 2 is a large breed with no race surcharge. Judging by the warning below, list
            // index 0 holds this dog and index 1 holds the Caniche.
            AddAnimal(idClient, "Max", 2);
            using (FormItem form = OpenClient("5145550101"))
            {
                ComboBox soins = Get<ComboBox>(form, "list_soins");
                // For the Caniche and the first groomer no message appears. The care list is
                // exactly Bain, Coupe and Griffes, so Coupe Marc, Dents and the cat care are left
                // out.
                Assert.Empty(Modals(() => Get<ComboBox>(form, "list_animal").SelectedIndex = 1));
                Assert.Equal(new[] { "Bain  (+5$ / +0h15)", "Coupe  (+20$ / +0h30)", "Griffes  (+15$ / +0h15)" }, soins.Items.Cast<string>().OrderBy(s => s));

                // Worked totals: 40 + 5 + 20 = 65.00$, and 90 + 15 + 30 = 135 minutes, shown as
                // 2h15. The end moves to start + 135, and the real price follows the estimate.
                soins.SelectedIndex = soins.FindString("Coupe");
                Assert.Equal("65.00$", Get<TextBox>(form, "tx_tarifTotal").Text);
                Assert.Equal("135", Get<TextBox>(form, "tx_dureeTotal").Text);
                Assert.Equal("(2h15)", Get<Label>(form, "lbl_duree").Text);
                Assert.Equal(Debut.AddMinutes(135), Get<DateTimePicker>(form, "dt_fin").Value);
                Assert.Equal("65.00", Get<TextBox>(form, "tx_vraiTarif").Text);

                // Absolute flags: only the care's own price and time.
                soins.SelectedIndex = soins.FindString("Griffes");
                // So the dog's own 45$ and 1h45 drop out of both totals.
                Assert.Equal("15.00$", Get<TextBox>(form, "tx_tarifTotal").Text);
                Assert.Equal("(0h15)", Get<Label>(form, "lbl_duree").Text);

                // Sophie does not do large dogs: a warning, and the care is still offered.
                var messages = Modals(() => Get<ComboBox>(form, "list_animal").SelectedIndex = 0);
                Assert.Contains("ne fait pas la catégorie 'Grand'", Assert.Single(messages));
                // The large breed's race tags only [BAIN], so Coupe leaves the list while Griffes
                // stays.
                Assert.Equal(new[] { "Bain  (+5$ / +0h15)", "Griffes  (+15$ / +0h15)" }, soins.Items.Cast<string>().OrderBy(s => s));
            }
        }

        [Fact]
        public void PriceConfirmedWithEnterFollowsTaxRates()
        {
            using (FormItem form = OpenClient("5145550101"))
            {
                TextBox prix = Get<TextBox>(form, "tx_vraiTarif");
                // Enter reformats the typed price to two decimals. At the seeded rates, the
                // before-tax label repeats the same amount.
                prix.Text = "50";
                Key(form, "tx_vraiTarif_KeyDown", Keys.Return);
                Assert.Equal("50.00", prix.Text);
                Assert.Equal("(50.00 av tx)", Get<Label>(form, "lbl_prixAvTx").Text);

                // With both rates negated, the expected 100.00 fits 100 × (1 + 0.05 + 0.09975) =
                // 114.975, which rounds to the 114.98 typed.
                Exec("UPDATE ParamApp SET p17 = -0.05, p18 = -0.09975");
                // loadParam runs again so the form picks up the changed ParamApp row.
                Call(form, "loadParam");
                prix.Text = "114.98";
                Key(form, "tx_vraiTarif_KeyDown", Keys.Return);
                Assert.Equal("(100.00 av tx)", Get<Label>(form, "lbl_prixAvTx").Text);
            }
        }

        [Fact]
        public void MinutesMoveTheEnd()
        {
            using (FormItem form = OpenClient("5145550101"))
            {
                // Setting the text alone, with no Enter, moves the end: 75 minutes gives start +
                // 75 and the label 1h15.
                Get<TextBox>(form, "tx_dureeTotal").Text = "75";
                Assert.Equal(Debut.AddMinutes(75), Get<DateTimePicker>(form, "dt_fin").Value);
                Assert.Equal("(1h15)", Get<Label>(form, "lbl_duree").Text);
            }
        }

        [Fact]
        public void SaveNewAppointment()
        {
            // The difficulty code and the animal note are expected as the last two lines of the
            // calendar text.
            Exec("UPDATE Animal SET codeDifficulte = 'D2', note = 'Mord' WHERE idAnimal = @p0", idRex);
            using (FormItem form = OpenClient("5145550101"))
            {
                // Index 1 is the second groomer, so the stored idToiletteur is 2 even though the
                // form opened for groomer 1.
                Get<ComboBox>(form, "list_toiletteur").SelectedIndex = 1;
                Get<CheckBox>(form, "cb_proprioPresent").Checked = true;
                Assert.Empty(Save(form));

                Assert.Equal(DialogResult.OK, form.DialogResult);
                long id = form.itemIdItem;
                Assert.Equal("1", Scalar("SELECT COUNT(*) FROM CaseHoraire"));
                // Worked row: 9.5 to 11.5 is the dog's 1h45 plus Bain's 0h15, and 45 + 5 gives
                // 50.00 both final and before tax. The rates are copied from ParamApp. MySQL
                // writes the decimals with points, and Replace turns them into commas to match.
                Assert.Equal(string.Join("|", idClient, 2, idRex, 1, "2026-12-14", "9,5000", "11,5000", "50,00", "50,00", "0,05000", "0,09975", 1, 1),
                    Scalar("SELECT CONCAT_WS('|', idClient, idToiletteur, idAnimal, idSoins, dateJour, hreDebut, hreFin, prixFinal, prixAvTx, tauxTPS, tauxTVQ, idStatut, proprioPresent) " +
                           "FROM CaseHoraire WHERE idCaseHoraire = @p0", id).Replace('.', ','));
                // Expected lines: the hours, a C and the dotted cell number, the price with the
                // before-tax amount, then the animal, owner-present and care tags, the race with
                // its difficulty, and the note.
                Assert.Equal(string.Join(Environment.NewLine, "09:30-11:30", "C514.555.0101", "50.00$  (50.00)", "Rex Côté [Prop.ass] [BAIN]", "Caniche D2", "Mord"), form.itemText);
            }
        }

        [Fact]
        public void SaveNewAppointmentRefusesMissingAnimalAndBadHours()
        {
            using (FormItem form = OpenClient("5145550101"))
            {
                // Clicking save before any animal is chosen gives exactly one message.
                var messages = Modals(() => Click(form, "btn_save_Click"));
                Assert.Contains("Le champ animal est obligatoire", Assert.Single(messages));

                // The start moves three hours later and the duration is set to zero, so the hours
                // cannot make a valid slot.
                Get<DateTimePicker>(form, "dt_debut").Value = Debut.AddHours(3);
                messages = Modals(() => { Get<ComboBox>(form, "list_animal").SelectedIndex = 0; Get<TextBox>(form, "tx_dureeTotal").Text = "0"; Click(form, "btn_save_Click"); });
                Assert.Contains("Incohérence d'heures", Assert.Single(messages));
            }

            // The client was edited to another client's number: nothing is saved.
            AddClient("Marc", "Gagnon", "4505550199");
            using (FormItem form = OpenClient("5145550101"))
            {
                Click(form, "btn_edit_Click");
                Get<TextBox>(form, "tx_telMaison").Text = "4505550199";
                // Answering No to the duplicate-number prompt abandons the save.
                var messages = Modals(() => { Get<ComboBox>(form, "list_animal").SelectedIndex = 0; Click(form, "btn_save_Click"); }, DialogResult.No);
                Assert.Contains("a déjà les numéros suivants", Assert.Single(messages));
            }
            // Neither refused attempt wrote a row.
            Assert.Equal("0", Scalar("SELECT COUNT(*) FROM CaseHoraire"));
        }

        [Fact]
        public void SaveEditedAppointmentKeepsOrResetsStatus()
        {
            // The row starts at status 2, so a reset to 1 can be seen.
            long id = Exec("INSERT INTO CaseHoraire(idClient, idToiletteur, idAnimal, dateJour, hreDebut, hreFin, idSoins, idStatut, noteRDV) " +
                           "VALUES (@p0, 1, @p1, '2026-12-14', 9.5, 10.5, 1, 2, '')", idClient, idRex);
            using (FormItem form = OpenClient("5145550101", id))
            {
                // An unchanged save keeps the same id and status, updating the row rather than
                // adding one.
                Assert.Empty(Save(form));
                Assert.Equal(id, form.itemIdItem);
            }
            Assert.Equal("2", Row("idStatut", id));

            using (FormItem form = OpenClient("5145550101", id))
            {
                // Moving the start one hour later resets the status to 1 and stores 10.5. The
                // table still holds a single row.
                Get<DateTimePicker>(form, "dt_debut").Value = Debut.AddHours(1);
                Assert.Empty(Save(form));
            }
            Assert.Equal("1", Row("idStatut", id));
            Assert.Equal("10,5000", Row("hreDebut", id));
            Assert.Equal("1", Scalar("SELECT COUNT(*) FROM CaseHoraire"));
        }

        [Fact]
        public void ReadExistingAppointment()
        {
            // Prices and rates get distinct values so their positions in the returned array can be
            // told apart. Open gets no phone number here.
            long id = Exec("INSERT INTO CaseHoraire(idClient, idToiletteur, idAnimal, dateJour, hreDebut, hreFin, idSoins, proprioPresent, prixFinal, prixAvTx, tauxTVQ, tauxTPS, noteRDV) " +
                           "VALUES (@p0, 1, @p1, '2026-12-14', 9.5, 11.5, 3, 1, 50, 57.49, 0.09975, 0.05, 'Sonner')", idClient, idRex);
            using (FormItem form = Open(null, id))
            {
                // Positions 0 to 3 hold the client's cell, the animal id, the care id and the
                // owner-present flag. Position 7 holds the start in "9h30" form. Positions 8 to 11
                // hold the final price, before-tax price, TVQ rate and TPS rate, and position 12
                // holds the end.
                string[] info = form.getInfoFromIdCaseHoraire(id);
                Assert.Equal(new[] { "5145550101", idRex.ToString(), "3", "1" }, info.Take(4));
                Assert.Equal(new[] { "50,00", "57,49", "0,09975", "0,05000" }, info.Skip(8).Take(4));
                Assert.Equal(new[] { "9h30", "11h30" }, new[] { info[7], info[12] });

                // Loading a non-empty note fills the box and shows its icon.
                Call(form, "setNoteRDV");
                Assert.Equal("Sonner", Get<TextBox>(form, "tx_noteRDV").Text);
                Assert.True(Get<PictureBox>(form, "img_noteRdv").Visible);
            }
        }

        [Fact]
        public void Conversions()
        {
            // These helpers need no database and no shown form. For example, "14h15" parses to 14
            // + 15/60 = 14.25.
            FormItem form = new FormItem();
            Assert.Equal(9.5f, form.timeStrToFloat("09:30"));
            Assert.Equal(14.25f, form.timeStrToFloat("14h15"));
            Assert.Equal(12.5f, form.getFloatFromStr("12.5"));
            Assert.Equal(12.5f, form.getFloatFromStr("12,5"));
            Assert.Equal(0f, form.getFloatFromStr("douze"));
            Assert.Equal("12.5", form.getValidFloatFormat("12,5"));
            Assert.Equal("12.50", form.getValidFloatFormat("12,5", true));
        }
    }
}
