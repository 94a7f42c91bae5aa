/*
 * Shared fixture for the form tests. It provides a MySQL test database reached through an
 * environment variable or a local default, SQL helpers that bind @p0, @p1 and so on by position,
 * reflection helpers that reach the form's private controls and handlers, and a timer that answers
 * modal dialogs. Reset truncates and reseeds every table, so tests must not overlap, and the
 * assembly attribute turns off xUnit's parallel runs. Open builds a shown form without its Load
 * handler; OpenClient adds the settings load and phone confirmation most tests start from.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Calendar;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Program.Tests
{
    /// <summary>
    /// The test database, FormItem begun behind the licence check as ../shared/NOTES.md says, and
    /// the modal dialogs the form opens.
    /// </summary>
    public static class Salon
    {
        /// <summary>
        /// The local default applies only when SALON_TEST_DB is unset.
        /// </summary>
        public static readonly string Db = Environment.GetEnvironmentVariable("SALON_TEST_DB")
            ?? "Server=127.0.0.1;Port=3306;Database=salon_test;Uid=salon;Pwd=salon;Charset=utf8";

        /// <summary>
        /// Every opened slot starts here, and tests derive expected ends and start shifts from it.
        /// </summary>
        public static readonly DateTime Debut = new DateTime(2026, 12, 14, 9, 30, 0);

        /// <summary>Runs sql with @p0, @p1... and returns the last inserted id.</summary>
        public static long Exec(string sql, params object[] values)
        {
            // Each call opens and disposes its own connection, so nothing but the database carries
            // over between calls.
            using (MySqlConnection connection = new MySqlConnection(Db))
            {
                connection.Open();
                MySqlCommand cmd = new MySqlCommand(sql, connection);
                // values[0] binds to @p0, values[1] to @p1, and so on.
                for (int i = 0; i < values.Length; i++) { cmd.Parameters.AddWithValue("@p" + i, values[i]); }
                cmd.ExecuteNonQuery();
                // AddClient, AddAnimal and the appointment inserts in the tests use this id.
                return cmd.LastInsertedId;
            }
        }

        public static string Scalar(string sql, params object[] values)
        {
            using (MySqlConnection connection = new MySqlConnection(Db))
            {
                connection.Open();
                MySqlCommand cmd = new MySqlCommand(sql, connection);
                for (int i = 0; i < values.Length; i++) { cmd.Parameters.AddWithValue("@p" + i, values[i]); }
                // Convert.ToString turns a null or DBNull result into an empty string and formats
                // numbers with the current culture.
                return Convert.ToString(cmd.ExecuteScalar());
            }
        }

        /// <summary>
        /// Empties every table and puts back the salon's settings. Sophie (ST) does small and
        /// medium dogs, Marc (MR) small ones. A Caniche is small: 40$ + 5$ and 1.5 h + 0.25 h.
        /// </summary>
        public static void Reset()
        {
            foreach (string table in new[] { "Statut", "Toiletteur", "ParamApp", "Client", "Espece", "Taille", "Race", "Animal", "Soins", "CaseHoraire" })
            {
                // TRUNCATE also resets the AUTO_INCREMENT counters, so ids in each test start
                // again from 1.
                Exec("TRUNCATE TABLE " + table);
            }
            Exec("INSERT INTO Statut VALUES (1, '#FF8080'), (2, '#80FF80')");
            Exec("INSERT INTO Toiletteur VALUES (1, 'Sophie', 'Tremblay', 'P;M;', 'ST'), (2, 'Marc', 'Roy', 'P;', 'MR')");
            Exec("INSERT INTO ParamApp(p17, p18) VALUES (0.05, 0.09975)");
            Exec("INSERT INTO Espece VALUES (1, 'Chien'), (2, 'Chat')");
            Exec("INSERT INTO Taille VALUES (1, 'P', 'Petit', 40, 1.5), (2, 'M', 'Moyen', 60, 2), (3, 'G', 'Grand', 80, 2.5)");
            Exec("INSERT INTO Race VALUES (1, 1, 1, 'Caniche', 'Poodle', 5, 0.25, '[BAIN][COUPE]'), " +
                 "(2, 1, 3, 'Berger allemand', 'German Shepherd', 0, 0, '[BAIN]'), (3, 2, 1, 'Persan', 'Persian', 0, 0, '[BAIN]')");
            Exec("INSERT INTO Soins VALUES (1, 1, 'Bain', 'BAIN', 'BAIN', 5, 0.25, 0, 0, '', 0), " +
                 "(2, 1, 'Coupe', 'COUPE', 'COUPE', 20, 0.5, 0, 0, '[ST]', 0), " +
                 "(3, 1, 'Griffes', 'GRIFFES', 'GRIFFES', 15, 0.25, 1, 1, '', 1), " +
                 "(4, 1, 'Coupe Marc', 'COUPEM', 'COUPEM', 25, 0.5, 0, 0, '[MR]', 0), " +
                 "(5, 1, 'Dents', 'DENTS', 'DENTS', 10, 0.25, 0, 0, '', 0), " +
                 "(6, 2, 'Bain chat', 'BAIN', 'BAIN', 5, 0.25, 0, 0, '', 0)");
        }

        public static long AddClient(string prenom, string nom, string telCell, string telMaison = "")
        {
            return Exec("INSERT INTO Client(prenomClient, nomClient, telCell, telMaison, note, actif) VALUES (@p0, @p1, @p2, @p3, '', 1)", prenom, nom, telCell, telMaison);
        }

        /// <summary>
        /// Race 1 is the Caniche, so animals default to a small dog.
        /// </summary>
        public static long AddAnimal(long idClient, string nom, int idRace = 1)
        {
            return Exec("INSERT INTO Animal(idClient, nomAnimal, idRace, note) VALUES (@p0, @p1, @p2, '')", idClient, nom, idRace);
        }

        /// <summary>
        /// Creates FormItem as src/Program.cs does for Sophie's 09:30-10:30 slot, then does what its
        /// Load does around the licence check, and shows it.
        /// </summary>
        public static FormItem Open(string tel = null, long idItem = 0)
        {
            FormItem form = new FormItem();
            form.SetListIdToiletteur(new List<int> { 1, 2 });
            form.SetIdToiletteur(1);
            form.SetListNomToiletteur(new List<string> { "Sophie Tremblay", "Marc Roy" });
            form.SetDateDebut(Debut);
            form.SetDateFin(Debut.AddHours(1));
            if (tel != null) { form.SetTelClient(tel); }
            if (idItem != 0) { form.SetIdItem(idItem); }
            // A new delegate over the same instance and method compares equal to the wired one, so
            // this removes it and Show does not run FormItem_Load.
            form.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, "FormItem_Load");
            // These steps stand in for the parts of Load the tests need: the remembered start, the
            // connection string and the groomer list.
            Set(form, "oldDateDebut", Get<DateTimePicker>(form, "dt_debut").Value);
            Set(form, "MySQLConnectionStr", Db);
            Call(form, "fillToiletteur", "1");
            // Show is non-modal, so the test thread goes on and can call handlers directly.
            form.Show();
            return form;
        }

        /// <summary>Opens the form on a known client's number, confirmed as leaving the box does.</summary>
        public static FormItem OpenClient(string tel, long idItem = 0)
        {
            FormItem form = Open(tel, idItem);
            // Settings are loaded before the phone box is left, which runs the same lookup a user
            // triggers by leaving it.
            Call(form, "loadParam");
            Click(form, "tx_tel_Leave");
            return form;
        }

        public static T Get<T>(object target, string name)
        {
            // Only fields declared on the form's own class are found. A wrong name gives a null
            // FieldInfo and a NullReferenceException.
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            // Only non-public fields are searched here.
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
        }

        public static object Call(object target, string name, params object[] args)
        {
            // Exceptions thrown by the invoked method arrive wrapped in TargetInvocationException.
            return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        /// <summary>Runs a designer-wired handler such as btn_save_Click.</summary>
        public static void Click(object target, string handler)
        {
            // The sender is the target itself, with empty event args.
            Call(target, handler, target, EventArgs.Empty);
        }

        public static void Key(object target, string handler, Keys key)
        {
            // The key arrives with no modifiers.
            Call(target, handler, target, new KeyEventArgs(key));
        }

        /// <summary>
        /// Runs action while a timer answers each modal dialog it opens: a message box with answer,
        /// any other dialog by act. Returns the texts of the message boxes.
        /// </summary>
        public static List<string> Modals(Action action, DialogResult answer = DialogResult.OK, Action<Form> act = null)
        {
            List<string> texts = new List<string>();
            HashSet<Form> handled = new HashSet<Form>();
            // This Windows Forms timer ticks on the UI thread. While action blocks inside
            // ShowDialog, the modal message loop keeps dispatching its ticks.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form dialog in Application.OpenForms)
                {
                    // The handled set stops a dialog that is still closing from being answered
                    // again on a later tick.
                    if (!dialog.Modal || handled.Contains(dialog)) { continue; }
                    handled.Add(dialog);
                    // A msgbox_text field marks the application's own message box.
                    FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (text == null) { act(dialog); break; }
                    texts.Add((string)text.GetValue(dialog));
                    // Setting DialogResult on a modal form closes it and makes ShowDialog return
                    // answer.
                    dialog.DialogResult = answer;
                    // At most one dialog is handled per tick, and a dialog opened later is caught
                    // on a following tick.
                    break;
                }
            };
            timer.Start();
            // The finally block stops the timer even if action throws, so it does not tick into
            // the next test.
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }
    }
}
