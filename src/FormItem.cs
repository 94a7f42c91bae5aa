/*
 * Creates or edits one appointment row in the CaseHoraire table of a MySQL database that is chosen
 * at load time from a license key file. The caller fills the form through the public setters and
 * itemIdItem; then Load resolves the connection string, loads the toiletteur, and either reads the
 * existing row or prepares a new one. Data then flows down a chain of lookups: the phone finds the
 * client, the client id fills the animal list, the chosen animal fills the soins list, and the
 * chosen soins recomputes duration, end time and price. Each combo box shares index positions with
 * parallel private lists, so every lookup clears and refills them together. Saving writes the row,
 * fills the item* properties with a display text and colour, and closes with DialogResult.OK.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Net;

namespace System.Windows.Forms.Calendar
{
    public partial class FormItem:Form
    {
        /// <summary>
        /// Fallback duration, in hours, that setRDVFin uses when no animal or soins row can be
        /// indexed; it is multiplied by 60 to get minutes.
        /// </summary>
        public float _tempsTotal = 0;
        /// <summary>
        /// Fallback price that setRDVFin uses in the same failure case as _tempsTotal.
        /// </summary>
        public float _tarifTotal = 0;
        /// <summary>
        /// Before-tax price. calculateAvTx sets it, or Load sets it from the stored row. Save
        /// writes it to the prixAvTx column and shows it in brackets in itemText.
        /// </summary>
        private float _prixAvTx = 0;
        /// <summary>
        /// Start time captured at Load. On update, an unchanged start leaves the stored idStatut as
        /// it is, while a moved start resets it to 1.
        /// </summary>
        private DateTime oldDateDebut;
        /// <summary>
        /// Marker put at the head of the appointment note when cb_domicile is checked. Load checks
        /// the box whenever the stored note contains it, and save strips every copy before adding
        /// it back, so the note holds it at most once.
        /// </summary>
        private const string DOMICILE_STR = "**Domicile**";
        /// <summary>
        /// Note text read from the database by setNoteRDV; Load tests it for the domicile marker.
        /// </summary>
        private string _noteRDV = "";
        /// <summary>
        /// Empty until Load assigns the result of setConnectionString, and every query in this form
        /// uses it, so no lookup may run before Load.
        /// </summary>
        private string MySQLConnectionStr = "";

        /// <summary>
        /// Animal ids. This list and the following _list_*Animal lists share index i with item i of
        /// list_animal. The trailing "Nouvel animal" item has no entry in any of them.
        /// </summary>
        private List<int> _list_idAnimal = new List<int>();
        List<int> _list_especeAnimal = new List<int>();
        List<string> _list_codeTailleAnimal = new List<string>();
        List<string> _list_descTailleAnimal = new List<string>();
        List<string> _list_codeDifficulteAnimal = new List<string>();
        List<string> _list_codeDegriffeAnimal = new List<string>();
        List<string> _list_noteAnimal = new List<string>();
        List<string> _list_soinsAnimal = new List<string>();
        List<int> _list_idRaceAnimal = new List<int>();
        List<string> _list_raceAnimal = new List<string>();
        /// <summary>
        /// Price per animal: the sum of the race extra, the animal extra and the size tariff, as
        /// computed in the fillListAnimal query.
        /// </summary>
        List<float> _list_tarifAnimal = new List<float>();
        /// <summary>
        /// Time per animal in decimal hours, summed the same way as the price.
        /// </summary>
        List<float> _list_tempsAnimal = new List<float>();
        /// <summary>
        /// Soins ids. This list and the other soins lists share index i with item i of list_soins
        /// and are refilled by fillListSoins.
        /// </summary>
        private List<int> _list_idSoins = new List<int>();
        private List<string> _list_descSoins = new List<string>();
        private List<string> _list_codeSoins = new List<string>();
        private List<float> _list_tarifExtraSoins = new List<float>();
        private List<float> _list_tempsSoinsExtra = new List<float>();
        /// <summary>
        /// The string "1" here means the soins price replaces the animal's base price instead of
        /// adding to it (see setRDVFin).
        /// </summary>
        private List<string> _list_tarifAbsoluSoins = new List<string>();
        /// <summary>
        /// The string "1" here means the soins time replaces the animal's base time instead of
        /// adding to it.
        /// </summary>
        private List<string> _list_tempsAbsoluSoins = new List<string>();
        /// <summary>
        /// Toiletteur ids supplied by the caller; they share indexes with the names in
        /// _list_nomToiletteur and with the items of list_toiletteur.
        /// </summary>
        private List<int> _list_idToiletteur = new List<int>();
        private List<string> _list_nomToiletteur = new List<string>();
        /// <summary>
        /// Espèce ids in the same order as the items of list_espece.
        /// </summary>
        List<int> _list_idEspece = new List<int>();
        /// <summary>
        /// Race ids in the same order as the items of list_race; saveAnimal reads the selected one.
        /// </summary>
        List<int> _list_idRace = new List<int>();
        /// <summary>
        /// One ToolTip object serves the client, animal and appointment note icons, so a delay set
        /// for one icon applies to all three.
        /// </summary>
        ToolTip ToolTipNoteClient = new ToolTip();
        /// <summary>
        /// Animal to preselect on a new appointment when a phone number was given before Load; 0 or
        /// an id that is not found leaves nothing selected.
        /// </summary>
        int _smartSearchIdAnimal = 0;
        private string _passingDataTel = "";
        private string _passingDataIdAnimal = "";



        //importe
        public DateTime itemDtDeb { get; set; }
        public DateTime itemDtFin { get; set; }
        public string itemText { get; set; }
        public Color itemColor { get; set; }
        public long itemIdItem { get; set; }
        /// <summary>
        /// Save always sets this to 1.
        /// </summary>
        public int itemTypeCase { get; set; }  //1: rdv  2:conge  3:absence  4:pause  5: rdv supp  6 Rappel attente
        public int itemIdStatut { get; set; }  //1: rdv sans confirmation  2: Rdv confirmé  3: RDV suppl client  4: RDV supp toilet  5: Rappel d'attente en attente  6: Rappel confirmé
        /// <summary>
        /// Toiletteur code set by fillToiletteur from the database. fillListSoins matches it
        /// against "[code]" in the toiletteurs column.
        /// </summary>
        public string _codeToiletteur { get; set; }
        public string _codeSoins { get; set; }
        /// <summary>
        /// Tax rates read from the stored row or from ParamApp. A negative TPS rate makes
        /// calculateAvTx treat the price as tax-included.
        /// </summary>
        public float _tauxTPS { get; set; }
        public float _tauxTVQ { get; set; }
        public float _vraiTarif { get; set; }

        /// <summary>
        /// Reads the license key from key.licx in the working directory and finds the database name
        /// of an active user in an active salon. It returns a connection string for that database
        /// and ends the process when the file or the match is missing. The whole file text is used
        /// as the key, with no trimming.
        /// </summary>
        public string setConnectionString()
        {
            string licenseKey;
            string fileName = "key.licx";
            if (File.Exists(fileName))
            {
                licenseKey = File.ReadAllText(fileName);
            }
            else
            {
                MessageBox.Show("Contactez Alex Martin pour l'activation de votre licence / alex.martin@licence.example / 555-0100");
                Environment.Exit(0);
                // Environment.Exit ends the process, so this return is never reached; it exists
                // only because every path of the method must return a value.
                return "";
            }

            string MySQLConnection    = "Server=db.example;Port=3306;Database=planimo_global;Uid=YOUR_DB_USER;Pwd=YOUR_DB_PASSWORD;Charset=utf8";
            // Column 0 (dbName) is the only one read; nomSalon is selected but not used here.
            string MySQLQueryDBName    = "SELECT dbName, nomSalon FROM Salon inner join User on User.idSalon = Salon.idSalon WHERE User.license  = @userLicenseKey and User.actif=1 and Salon.actif=1 ";

            DataTable dtDBName1 = new DataTable();
            MySqlDataAdapter adapterDBName1 = new MySqlDataAdapter(MySQLQueryDBName, MySQLConnection);
            adapterDBName1.SelectCommand.Parameters.AddWithValue("@userLicenseKey", licenseKey);
            // This lookup uses the fixed global connection, because the per-salon string is not
            // known yet.
            adapterDBName1.Fill(dtDBName1);

            int dtDBNameCount = dtDBName1.Rows.Count;
            // No matching user and salon means no database name, so the process exits just as it
            // does when the key file is missing.
            if (dtDBNameCount == 0)
            {
                MessageBox.Show("Contactez Alex Martin pour l'activation de votre licence / alex.martin@licence.example / 555-0100");
                Environment.Exit(0);
                return "";
            }
            
             
            // Same server and credentials as the lookup; only the database name changes, taken
            // from the first matching row when there are several.
            return "Server=db.example;Port=3306;Database=" + dtDBName1.Rows[0].ItemArray[0].ToString() + ";Uid=YOUR_DB_USER;Pwd=YOUR_DB_PASSWORD;Charset=utf8";
        }

        public FormItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills list_toiletteur with the given names and selects the one whose id equals
        /// tx_idToiletteur. _list_idToiletteur must already hold at least as many ids, so
        /// SetListIdToiletteur and SetIdToiletteur have to be called first. With no match the first
        /// name is selected, and with several matches the last one wins.
        /// </summary>
        public void SetListNomToiletteur(List<string> list)
        {
            int i = 0;
            int count = 0;
            _list_nomToiletteur = list;
            count = _list_nomToiletteur.Count;
            list_toiletteur.Items.Clear();
            int selected = 0;
            for (i = 0; i < count; i++)
            {
                list_toiletteur.Items.Add(_list_nomToiletteur[i]);
                // The comparison is done on strings, because the current id lives in a hidden text
                // box.
                if (tx_idToiletteur.Text == _list_idToiletteur[i].ToString()) { selected = i; } 
            }
            list_toiletteur.SelectedIndex = selected;
        }

        public void SetListIdToiletteur(List<int> list)
        {
            // Stores the caller's list object itself, so changes the caller makes to it later are
            // seen here.
            _list_idToiletteur = list;
        }

        public void SetNomToiletteur(string nom)
        {
            tx_toiletteur.Text = nom;
        }
        
        public void SetCodeToiletteur(string code)
        {
            // Fields read later (fillListSoins) use this code, but Load's call to fillToiletteur
            // overwrites it whenever the id is found.
            _codeToiletteur = code;
        }
        public void SetIdToiletteur(int id)
        {
            // Load passes this hidden text to fillToiletteur, and SetListNomToiletteur uses it to
            // preselect a name.
            tx_idToiletteur.Text = id.ToString();
        }
        public void SetDateDebut(DateTime debut)
        {
            // A changed value raises dt_debut_ValueChanged, which runs setRDVFin and moves dt_fin;
            // set the start before the end when both are given.
            dt_debut.Value = debut;
        }
        public void SetDateFin(DateTime fin)
        {
            dt_fin.Value  = fin;
        }
        public void SetIdItem(long idItem)
        {
            // A non-zero id switches Load and save into edit mode for that CaseHoraire row.
            itemIdItem = idItem; 
        }
        public void SetIdAnimal(int idAnimal)
        {
            // Used only on a new appointment, after the phone lookup in Load.
            _smartSearchIdAnimal = idAnimal; 
        }

        public void SetTelClient(string tel)
        {
            tx_tel.Text = tel;
        }
        
        /// <summary>
        /// Keeps the end time, duration and estimate in step with the start; setRDVFin adds the
        /// current duration to the new start.
        /// </summary>
        private void dt_debut_ValueChanged(object sender, EventArgs e)
        {
            setRDVFin();
         }

        /// <summary>
        /// Converts "HH:mm" or "HHhmm" into decimal hours. It reads two hour digits at positions
        /// 0-1 and two minute digits at 3-4, so "09:45" gives 9 + 45/60 = 9.75. Shorter input makes
        /// Substring throw.
        /// </summary>
        public float timeStrToFloat(string timeStr)
        {
            float timeReturn = 0;

            timeStr = timeStr.Replace("h", ":").Replace("H", ":");
            float heures = float.Parse(timeStr.Substring(0, 2));
            float minutes = float.Parse(timeStr.Substring(3, 2));
            timeReturn = heures + (minutes / 60);
            
            return timeReturn;
        }

        /// <summary>
        /// Reads the couleur column for the status and converts it as an HTML colour string; white
        /// is returned when the status has no row.
        /// </summary>
        private Color getColorByStatut(int idStatut)
        {
            Color colorReturn = Color.White;
            
            string query = "SELECT couleur FROM Statut WHERE idStatut = @idStatut";
            DataTable dt = new DataTable();
            MySqlDataAdapter adapter = new MySqlDataAdapter(query, MySQLConnectionStr);
            adapter.SelectCommand.Parameters.AddWithValue("@idStatut", idStatut);
            adapter.Fill(dt);
            if (dt.Rows.Count > 0)
            {
                colorReturn = ColorTranslator.FromHtml( dt.Rows[0].ItemArray[0].ToString());
            }

            return colorReturn;
       }

        /// <summary>
        /// Parses a number that may use either decimal separator. It first turns commas into dots,
        /// and if that fails under the current culture it turns dots into commas. Either "12,5" or
        /// "12.5" gives 12.5 in both dot and comma cultures. When both attempts fail, including
        /// null input, the result is 0.
        /// </summary>
        public float getFloatFromStr(string strFloat)
        {
            float floatReturn = 0;
            bool error = false;
            try
            {
                floatReturn = float.Parse(strFloat.Replace(",", "."));
            }
            catch 
            {
                error = true;
            }

            if (error)
            {
                try
                {
                    floatReturn = float.Parse(strFloat.Replace(".", ","));
                }
                catch
                {
                    error = true;
                }

            }
            // error is set but never read; a failed parse shows up only as the 0 return value.
            return floatReturn;
        }

        /// <summary>
        /// Normalises a number string to a dot decimal: "12,5" gives "12.5", or "12.50" in money
        /// format, where the value is rounded to two places. Unparseable input yields "0" or
        /// "0.00".
        /// </summary>
        public string getValidFloatFormat(string strfloat, bool isMoneyFormat=false)
        {
            float floatReturn = 0;
            floatReturn = getFloatFromStr(strfloat);

            if (!isMoneyFormat)
            {
                return floatReturn.ToString().Replace(",", ".");
            }
            else
            {
                return (Math.Round(floatReturn, 2)).ToString("0.00").Replace(",", ".");
            }
        }

        /// <summary>
        /// Validates the form and then inserts or updates the CaseHoraire row. It then fills the
        /// item* properties the caller reads back and closes the form with DialogResult.OK.
        /// </summary>
        private void btn_save_Click(object sender, EventArgs e)
        {
             bool saveClientOK = true;           
            bool saveAnimalOK = true;      
            bool saveItemOK = true;
            string messageerr = "CHAMPS INVALIDES" + Environment.NewLine + Environment.NewLine;

            if (lbl_invalide.Visible) { saveItemOK = false; messageerr = messageerr + "- Le téléphone est invalide." + Environment.NewLine + Environment.NewLine; }
            // A visible client save button means client fields are being edited. The client is
            // then validated and written before the appointment checks below, so it stays saved
            // even if the appointment is rejected.
            if (btn_saveClient.Visible) { saveClientOK = saveClientClick(); }
            // An open new-animal panel means the animal is not saved yet, so the animal and soins
            // checks are skipped in favour of this message.
            if (pnl_animal.Visible) { saveItemOK = false; messageerr = messageerr + "- Il faut sauvegarder le nouvel animal." + Environment.NewLine + Environment.NewLine; }
            else
            {
                if (list_animal.Text == " -- Sélectionnez --" || list_animal.Text=="") { saveItemOK = false; messageerr = messageerr + "- Le champ animal est obligatoire." + Environment.NewLine + Environment.NewLine; }
                if (list_soins.Text=="") { saveItemOK = false; messageerr = messageerr + "- Le champ soins est obligatoire."; }
            }
           // The end must be strictly after the start; a zero duration (tx_dureeTotal empty or 0)
           // also fails here.
           if (dt_fin.Value <= dt_debut.Value) { saveItemOK = false; messageerr = messageerr + "- Incohérence d'heures de début et de fin de RDV" + Environment.NewLine + Environment.NewLine; }

            if (!saveItemOK)
            {
                MessageBox.Show(messageerr);
            }

            if (saveClientOK && saveAnimalOK && saveItemOK)
            {
                // Creation and status-change timestamps come from the local clock in MySQL
                // datetime format.
                string dtManual = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                int typeCase = 1;
                int idStatut = 1;
                // Characters 11-15 of "yyyy-MM-dd HH:mm" are "HH:mm", so 14:30 is stored as 14.5.
                float hreDebut = timeStrToFloat(dt_debut.Value.ToString("yyyy-MM-dd HH:mm").Substring(11, 5));
                float hreFin = timeStrToFloat(dt_fin.Value.ToString("yyyy-MM-dd HH:mm").Substring(11, 5));

                string noteRDV = "";
                Color noteColor = Color.Black;

                // Every marker is removed from the typed note, and one marker is put back on its
                // own first line only when the box is checked.
                if (cb_domicile.Checked)
                {
                    noteRDV = DOMICILE_STR + Environment.NewLine + tx_noteRDV.Text.Replace(DOMICILE_STR, "");
                }
                else
                {
                    noteRDV = tx_noteRDV.Text.Replace(DOMICILE_STR, ""); 
                }

                if (noteRDV.Trim() != "")
                {
                    noteColor = Color.Red;
                }

                MySqlConnection connection = new MySqlConnection(MySQLConnectionStr);
                connection.Open();

                MySqlCommand cmd = connection.CreateCommand();

                // An id of 0 means a new appointment: all columns are inserted with status 1 and
                // the confirmation fields at 0.
                if (itemIdItem == 0)
                {
                    cmd.CommandText = "INSERT INTO CaseHoraire(idClient, idToiletteur, idAnimal, typeCase, dateJour, hreDebut, hreFin, idSoins, dateCreation, creePar, idStatut, dateChangementStatut, confirmationAjout, confirmationRappel, codeConfirmation, codeAnnulation, proprioPresent, prixFinal, prixAvTx, tauxTVQ, tauxTPS, noteRDV) VALUES(@idClient, @idToiletteur, @idAnimal, @typeCase, @dateJour, @hreDebut, @hreFin, @idSoins, @dateCreation, @creePar, @idStatut, @dateChangementStatut, @confirmationAjout, @confirmationRappel, @codeConfirmation, @codeAnnulation, @proprioPresent, @prixFinal, @prixAvTx, @tauxTVQ, @tauxTPS, @noteRDV)";
                 
                    // The client id comes from the hidden field that fillClientByTel or saveClient
                    // filled.
                    cmd.Parameters.AddWithValue("@idClient", tx_idClient.Text);                
                    // The toiletteur selected in the combo box is mapped to its id through the
                    // shared index.
                    cmd.Parameters.AddWithValue("@idToiletteur", _list_idToiletteur[list_toiletteur.SelectedIndex].ToString());
                    cmd.Parameters.AddWithValue("@idAnimal", _list_idAnimal[list_animal.SelectedIndex]);
                    cmd.Parameters.AddWithValue("@typeCase", typeCase);
                    cmd.Parameters.AddWithValue("@dateJour", dt_debut.Value.ToString("yyyy-MM-dd HH:mm").Substring(0, 10));
                    cmd.Parameters.AddWithValue("@hreDebut", hreDebut);
                    cmd.Parameters.AddWithValue("@hreFin", hreFin);
                    cmd.Parameters.AddWithValue("@idSoins", _list_idSoins[list_soins.SelectedIndex]);
                    cmd.Parameters.AddWithValue("@dateCreation", dtManual);
                    cmd.Parameters.AddWithValue("@creePar", "win");
                    cmd.Parameters.AddWithValue("@idStatut", idStatut); //Rdv non confirmé
                    cmd.Parameters.AddWithValue("@dateChangementStatut", dtManual);
                    cmd.Parameters.AddWithValue("@confirmationAjout", 0); 
                    cmd.Parameters.AddWithValue("@confirmationRappel", 0);
                    cmd.Parameters.AddWithValue("@codeConfirmation", 0); 
                    cmd.Parameters.AddWithValue("@codeAnnulation", 0);
                    cmd.Parameters.AddWithValue("@proprioPresent", cb_proprioPresent.Checked);
                    // The final price is the text as typed, with a comma turned into a dot so the
                    // database receives a dot decimal.
                    cmd.Parameters.AddWithValue("@prixFinal", tx_vraiTarif.Text.Replace(",", "."));
                    cmd.Parameters.AddWithValue("@prixAvTx", _prixAvTx.ToString().Replace(",", "."));
                    cmd.Parameters.AddWithValue("@tauxTVQ", _tauxTVQ.ToString().Replace(",", "."));
                    cmd.Parameters.AddWithValue("@tauxTPS", _tauxTPS.ToString().Replace(",", "."));
                    cmd.Parameters.AddWithValue("@noteRDV", noteRDV);
                    
                  
                }
                else
                {
                    // A start that is unchanged since Load leaves idStatut out of the UPDATE. A
                    // moved start resets the status to 1, the same as a new appointment.
                    if (oldDateDebut == dt_debut.Value)
                    {
                    cmd.CommandText = "UPDATE CaseHoraire SET idToiletteur=@idToiletteur, dateJour=@dateJour, hreDebut=@hreDebut, hreFin=@hreFin, idSoins=@idSoins, modifiePar=@modifiePar, "+
                                      "    dateChangementStatut=@dateChangementStatut, proprioPresent=@proprioPresent, prixFinal=@prixFinal, prixAvTx=@prixAvTx, "+
                                      "    tauxTVQ=@tauxTVQ, tauxTPS=@tauxTPS, noteRDV=@noteRDV WHERE idCaseHoraire = @idCaseHoraire";
                    }else{
                        cmd.CommandText = "UPDATE CaseHoraire SET idToiletteur=@idToiletteur, dateJour=@dateJour, hreDebut=@hreDebut, hreFin=@hreFin, idSoins=@idSoins, modifiePar=@modifiePar, "+
                                      "    idStatut=@idStatut, dateChangementStatut=@dateChangementStatut, proprioPresent=@proprioPresent, prixFinal=@prixFinal, prixAvTx=@prixAvTx, "+
                                      "    tauxTVQ=@tauxTVQ, tauxTPS=@tauxTPS, noteRDV=@noteRDV WHERE idCaseHoraire = @idCaseHoraire";
                    }
                                                  
                    
                    cmd.Parameters.AddWithValue("@idToiletteur", _list_idToiletteur[list_toiletteur.SelectedIndex].ToString());                    
                    cmd.Parameters.AddWithValue("@dateJour", dt_debut.Value.ToString("yyyy-MM-dd HH:mm").Substring(0, 10));
                    cmd.Parameters.AddWithValue("@hreDebut", hreDebut);
                    cmd.Parameters.AddWithValue("@hreFin", hreFin);
                    cmd.Parameters.AddWithValue("@idSoins", _list_idSoins[list_soins.SelectedIndex]);
                    cmd.Parameters.AddWithValue("@idStatut", idStatut); 
                    cmd.Parameters.AddWithValue("@modifiePar", "win");
                    cmd.Parameters.AddWithValue("@dateChangementStatut", dtManual);
                    cmd.Parameters.AddWithValue("@proprioPresent", cb_proprioPresent.Checked);
                    cmd.Parameters.AddWithValue("@prixFinal", tx_vraiTarif.Text.Replace(",", "."));
                    cmd.Parameters.AddWithValue("@prixAvTx", _prixAvTx.ToString().Replace(",", "."));
                    cmd.Parameters.AddWithValue("@tauxTVQ", _tauxTVQ.ToString().Replace(",", "."));
                    cmd.Parameters.AddWithValue("@tauxTPS", _tauxTPS.ToString().Replace(",", "."));
                    // The row to update is the id passed in through SetIdItem.
                    cmd.Parameters.AddWithValue("@idCaseHoraire", itemIdItem);
                    cmd.Parameters.AddWithValue("@noteRDV", noteRDV);

                }
                // The command may run for up to 120 seconds before it times out.
                cmd.CommandTimeout = 120;
                cmd.ExecuteNonQuery();


                //calcul des données pour le contrôle.
                DialogResult = System.Windows.Forms.DialogResult.OK; 

                // Everything from here is handed back to the calendar caller through the public
                // item* properties.
                itemDtDeb = dt_debut.Value ;
                itemDtFin = dt_fin.Value;
                // For a new row the generated key replaces 0, so the caller learns the new
                // CaseHoraire id.
                if (itemIdItem == 0) { itemIdItem = cmd.LastInsertedId; }
                connection.Close();
                itemTypeCase  = typeCase  ; 
                itemIdStatut  = idStatut; 
                
                string heurePeriode  = itemDtDeb.ToString("HH:mm")    ;
                string heurePeriodeFin = itemDtFin.ToString("HH:mm")    ;
                string nomClientText = tx_nom.Text;
                
                if (cb_proprioPresent.Checked)
                {
                    nomClientText = nomClientText + " [Prop.ass]";
                }

                // List items have the form "Name (Race) price$ / time", so the text before " (" is
                // the name: "Rex (Caniche) 45$ / 1h30" gives "Rex".
                string nomAnimal     = list_animal.Text.Substring(0, list_animal.Text.IndexOf(" ("));
                string codeSoins     = _list_codeSoins[list_soins.SelectedIndex];
                // The espèce id "2" leaves the race out of the display text.
                string especeAnimal     = _list_especeAnimal[list_animal.SelectedIndex].ToString();
                string noteRDVText  = noteRDV;
                if (noteRDVText.Trim() != "")
                {
                    noteRDVText = Environment.NewLine + Environment.NewLine + "*Note: " + noteRDVText;
                }
            
                string raceClientText  = "";
                if (especeAnimal != "2")
                {
                    raceClientText = _list_raceAnimal[list_animal.SelectedIndex];
                }
                
                itemColor  =  getColorByStatut(idStatut);
                // The cell number comes before the home number in the join, so the first 10
                // characters are the cell number when one exists. For example, cell "" and home
                // "1234567890" give "1234567890" with type M. The join must hold at least 10
                // characters.
                string tel = (tx_cell.Text + tx_telMaison.Text).Substring(0,10);
                string telCell = tx_cell.Text;
                string typeTel = "M";
                string prixTTC = getValidFloatFormat(tx_vraiTarif.Text, true);
                string prixAvTx = getValidFloatFormat(_prixAvTx.ToString(), true);
    
                if (tel == telCell) {  typeTel = "C";   }
                
                // Splits the number 3-3-4 with dots: "1234567890" becomes "123.456.7890".
                tel = tel.Substring(0, 3) + "." + tel.Substring(3, 3) + "." + tel.Substring(6, 4); 
                int selectedIndex = list_animal.SelectedIndex;
                // Six display lines: the time range, the phone with its type letter, the final and
                // before-tax prices, the animal, client and soins code, the race with the
                // difficulty and declaw codes, and the animal note followed by any appointment
                // note.
                itemText = heurePeriode + "-" + heurePeriodeFin + Environment.NewLine + 
                           typeTel + tel + Environment.NewLine + 
                           prixTTC + "$  (" + prixAvTx + ")" + Environment.NewLine + 
                           nomAnimal + " " + nomClientText + " [" + codeSoins + "]" + Environment.NewLine + 
                           raceClientText + " " + (_list_codeDifficulteAnimal[selectedIndex] + " " + _list_codeDegriffeAnimal[selectedIndex]).Trim() + Environment.NewLine + 
                           _list_noteAnimal[selectedIndex] + noteRDVText;
                this.Close();
            }
        }

        /// <summary>
        /// Reads one appointment with its client and animal. It returns 14 strings indexed as
        /// marked below, with the end time in slot 12 after the prices. Every slot is "" when no
        /// row matches.
        /// </summary>
        public string[] getInfoFromIdCaseHoraire(long idCaseHoraire)
        {
            string[] strReturn=new string[14];
            strReturn[0] = "";
            strReturn[1] = "";
            strReturn[2] = "";
            strReturn[3] = "";
            strReturn[4] = "";
            strReturn[5] = "";
            strReturn[6] = "";
            strReturn[7] = "";
            strReturn[8] = "";
            strReturn[9] = "";
            strReturn[10] = "";
            strReturn[11] = "";
            strReturn[12] = "";
            strReturn[13] = "";
            // noTel repeats the save rule: the first 10 characters of cell plus home, so the cell
            // number is preferred.
            string query = "SELECT SUBSTR(CONCAT(telCell,telMaison),1,10) as noTel, CaseHoraire.idAnimal, idSoins, proprioPresent, telCell, telMaison, dateJour, hreDebut, nomAnimal, hreFin, prixFinal, prixAvTx, tauxTVQ, tauxTPS "+
                         "  FROM CaseHoraire INNER JOIN Client ON CaseHoraire.idClient = Client.idClient inner join Animal on CaseHoraire.idAnimal = Animal.idAnimal WHERE idCaseHoraire = @idCaseHoraire ";

            DataTable dt = new DataTable();

            MySqlDataAdapter adapter = new MySqlDataAdapter(query, MySQLConnectionStr);
            adapter.SelectCommand.Parameters.AddWithValue("@idCaseHoraire", idCaseHoraire);
            adapter.Fill(dt);

            int count = dt.Rows.Count;
            if (count > 0)
            {
                strReturn[0] = dt.Rows[0].ItemArray[0].ToString(); //noTel
                strReturn[1] = dt.Rows[0].ItemArray[1].ToString(); //idAnimal
                strReturn[2] = dt.Rows[0].ItemArray[2].ToString(); //idSoins
                strReturn[3] = dt.Rows[0].ItemArray[3].ToString(); //proprioPresent
                strReturn[4] = dt.Rows[0].ItemArray[4].ToString(); //telCell
                strReturn[5] = dt.Rows[0].ItemArray[5].ToString(); //telMaison
                strReturn[6] = dt.Rows[0].ItemArray[6].ToString().Substring(0,10); //DateJour
                // Stored decimal hours are turned back into "HhMM" text by floatToTime.
                strReturn[7] = floatToTime(dt.Rows[0].ItemArray[7].ToString()); //HreDebut
                strReturn[12] = floatToTime(dt.Rows[0].ItemArray[9].ToString()); //HreFin
                strReturn[8] = dt.Rows[0].ItemArray[10].ToString(); //prixFinal
                strReturn[9] = dt.Rows[0].ItemArray[11].ToString(); //prixAvTx
                strReturn[10] = dt.Rows[0].ItemArray[12].ToString(); //tauxTVQ
                strReturn[11] = dt.Rows[0].ItemArray[13].ToString(); //tauxTPS

            }
            return strReturn;
        }

        /// <summary>
        /// Loads the note of the current appointment into the note box and its tooltip icon;
        /// anything other than exactly one row gives an empty note.
        /// </summary>
        private void setNoteRDV()
        {
            string query = "SELECT noteRDV FROM CaseHoraire WHERE idCaseHoraire = @idCaseHoraire";

            DataTable dt1 = new DataTable();

            MySqlDataAdapter adapter1 = new MySqlDataAdapter(query, MySQLConnectionStr);
            adapter1.SelectCommand.Parameters.AddWithValue("@idCaseHoraire", itemIdItem);
            adapter1.Fill(dt1);

            int count = dt1.Rows.Count;
            if (count == 1)
            {
                _noteRDV = dt1.Rows[0].ItemArray[0].ToString();
            }
            else
            {
                _noteRDV = "";
            }

            tx_noteRDV.Text = _noteRDV;
            setToolTipRDV(_noteRDV); 
        }

        /// <summary>
        /// Prepares the form once the caller has set it up. The start and end values are captured
        /// first, because the selections below run setRDVFin, which rewrites dt_fin.
        /// </summary>
        private void FormItem_Load(object sender, EventArgs e)
        {
            oldDateDebut = dt_debut.Value;
            DateTime tempDtFin = dt_fin.Value;

            // This must come before any query, since every lookup reads MySQLConnectionStr.
            MySQLConnectionStr = setConnectionString();
            
            Cursor.Current = Cursors.WaitCursor;

            tx_tel.Focus();
            
            // Loads the toiletteur's code and size list; the soins filter and the size warning
            // both need them before an animal is selected.
            fillToiletteur(tx_idToiletteur.Text);


            if (itemIdItem != 0)
            {
                // Edit mode: the stored row drives the client, animal and soins selections, and
                // the fields that would change them are then locked.
                setNoteRDV(); 

                string[] infoCaseHoraire = getInfoFromIdCaseHoraire(itemIdItem);

                tx_tel.Text = infoCaseHoraire[0];
                // Setting the client id inside this lookup raises TextChanged, which fills the
                // animal list that the loop below searches.
                fillClientByTel(tx_tel.Text);

                int idAnimal = int.Parse(infoCaseHoraire[1]);
                int idSoins = int.Parse(infoCaseHoraire[2]);
                int proprioPresent = int.Parse(infoCaseHoraire[3]);

                int index = 0;
                int i = 0;
                int count = 0;
                count = _list_idAnimal.Count;
                // With no match the index stays 0, so the first animal is selected; with duplicate
                // ids the last one wins.
                for (i = 0; i < count; i++)                 {
                    if (idAnimal == _list_idAnimal[i])
                    { index = i; }
                }
                
                // Selecting the animal fills the soins list and selects its first entry through
                // the SelectedIndexChanged handlers.
                list_animal.SelectedIndex = index;

                count = _list_idSoins.Count;
                index = -1;
                for (i = 0; i < count; i++)
                {
                    if (idSoins == _list_idSoins[i])
                    { index = i; }
                }
                // If the care is not found, no care is selected.
                list_soins.SelectedIndex = index;

                list_animal.Enabled = false;
                tx_tel.Enabled = false;
                cb_proprioPresent.Checked = (proprioPresent == 1);
                // Puts back the stored end time that the selection handlers replaced with a
                // computed one.
                dt_fin.Value = tempDtFin;
                btn_searchCllient.Enabled = false;
                tx_tel.ReadOnly = true;

                // The stored final price is shown as it was saved; setRDVFin does not overwrite it
                // in edit mode.
                tx_vraiTarif.Text = getValidFloatFormat(infoCaseHoraire[8],true);
                lbl_prixAvTx.Text = "("+getValidFloatFormat(infoCaseHoraire[9], true) + " av tx)";
                // The stored before-tax price goes through dot normalisation and is then parsed
                // back to a float.
                _prixAvTx = getFloatFromStr(getValidFloatFormat(infoCaseHoraire[9]));
                _tauxTPS = getFloatFromStr(infoCaseHoraire[11]);
                _tauxTVQ = getFloatFromStr(infoCaseHoraire[10]);
                // A zero rate in either stored column reloads both rates from ParamApp.
                if (_tauxTPS == 0 || _tauxTVQ == 0)
                {
                    loadParam();
                }

                // The domicile box follows the marker inside the stored note.
                if(_noteRDV.Contains(DOMICILE_STR))
                {
                    cb_domicile.Checked = true;
                }else
                {
                    cb_domicile.Checked = false;
                }

            }
            else
            {
                // A new appointment takes the current tax rates from ParamApp.
                loadParam();

                //si on a mis un tel du client est que le tel est valide.
                if (tx_tel.Text != "") 
                {
                    // Its return value is not checked here, so lbl_invalide is not updated.
                    fillClientByTel(tx_tel.Text);
                    //sélection de l'animal. 
                    for (int i = 0; i < _list_idAnimal.Count; i++)
                    {
                        // Preselecting the animal fills its soins list through
                        // SelectedIndexChanged.
                        if (_list_idAnimal[i] == _smartSearchIdAnimal)
                        {
                            list_animal.SelectedIndex = i;
                        }
                    }

                }


            }

            // Restores the normal cursor once the loading queries are done.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Reads the first ParamApp row. Column index 2 (p17) becomes the TPS rate and index 4
        /// (p18) the TVQ rate; the other selected columns are ignored. With no row the rates keep
        /// their values.
        /// </summary>
        private void loadParam()
        {
            string query = "SELECT p1, p2, p17, p4, p18 FROM ParamApp "; 
            
            DataTable dt1 = new DataTable();
           
            MySqlDataAdapter adapter1 = new MySqlDataAdapter(query, MySQLConnectionStr);
         
            adapter1.Fill(dt1);

            int count = dt1.Rows.Count;
            if (count > 0)
            {
                _tauxTPS = getFloatFromStr(dt1.Rows[0].ItemArray[2].ToString());
                _tauxTVQ = getFloatFromStr(dt1.Rows[0].ItemArray[4].ToString());

            }
        }
        
        /// <summary>
        /// Loads all espèces in id order and selects the first one, which fills the race list
        /// through list_espece_SelectedIndexChanged.
        /// </summary>
        private void fillListEspece()
        {
            string query = "SELECT idEspece, nomCourt FROM Espece ORDER BY idEspece ";

            DataTable dt = new DataTable();

            MySqlDataAdapter adapter = new MySqlDataAdapter(query, MySQLConnectionStr);
            adapter.Fill(dt);
            int count;
            count = dt.Rows.Count;
            _list_idEspece.Clear();
            list_espece.Items.Clear();
            for (int i = 0; i < count; i++)
            {
                _list_idEspece.Add(int.Parse(dt.Rows[i].ItemArray[0].ToString()));
                list_espece.Items.Add(dt.Rows[i].ItemArray[1].ToString());
            }
            if (count > 0)
            {
                list_espece.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Lets only digits and Backspace into the phone box, and runs the client lookup on Enter.
        /// </summary>
        private void tx_tel_KeyDown(object sender, KeyEventArgs e)
        {
                                
            if (e.KeyCode != Keys.Return) //si on appuit sur enter on relit la db
            {
                // Since && binds tighter than ||, a key is kept when it is a top-row digit without
                // Shift alone, or any numpad digit.
                if (!(((e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9)) && (e.Modifiers != Keys.Shift) || (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9)))
                {
                    if (e.KeyCode == Keys.Back)
                    {
                        //do nothing, filter by backspace (keycode 8)
                    }
                    else
                    {
                        // SuppressKeyPress also marks the event handled, so the key never reaches
                        // the box.
                        e.SuppressKeyPress = true;
                    }
                }
            }else //on relit la db
            {
               // -1 means the number is not 10 digits, which shows the Invalide label; 0 or a
               // client id hides it.
               int tempInt= fillClientByTel(tx_tel.Text); 
                   if(tempInt==-1){
                       //tel invalide alors le champ client n'est pas actif
                       
                       lbl_invalide.Visible=true;
                       
                       }else{
                        lbl_invalide.Visible=false;
                        }
                   
                
            }
        }
         /// <summary>
         /// Looks up a client by a home or cell number. It returns -1 for an invalid number (not 10
         /// characters, or not an Int64), 0 when nobody matches, and otherwise the first matching
         /// client's id. It also switches the client fields between locked display and editable
         /// entry.
         /// </summary>
         private int fillClientByTel(string tel)
        {
             //si la zone tel maison est enabled, on sait que c'est un nouveau client. donc on ne rempli pas les champs nom, prenom puisqu'il faut voir le doublon
            bool doNotClearClient=false; 
            // An enabled home-phone box means client fields are already editable, so text typed
            // for a new client is kept when the lookup finds nobody.
            if(tx_telMaison.Enabled){
                doNotClearClient = true;
            }

            bool telInvalid = false;
            if (!(tel.Length == 10))
            {
                telInvalid = true;
            }


            Int64 output;
            // Int64.TryParse accepts a leading sign, so the length check and this parse together
            // define a valid number.
            bool telIsNumber = Int64.TryParse(tel, out output);
            if (!telIsNumber){ telInvalid = true; }

            int idClient = -1;
            if (!telInvalid)
            {  

            string query = "SELECT idClient, prenomClient, nomClient, telMaison, telCell, note, courriel, codeSMS, actif, creePar, dateCreation, adresseDep, courriel FROM Client WHERE telMaison = @tel or telCell = @tel";

            DataTable dt = new DataTable();


            MySqlDataAdapter adapter = new MySqlDataAdapter(query, MySQLConnectionStr);
            adapter.SelectCommand.Parameters.AddWithValue("@tel", tel.Trim());
            adapter.Fill(dt);

            if (dt.Rows.Count > 0) //si on trouve le numéro dans la base
            {
                string idClientStr = dt.Rows[0].ItemArray[0].ToString();

                // Several clients sharing the number resolve to the first row returned.
                idClient = int.Parse(idClientStr);

                // Changing this text reloads the animal list through tx_idClient_TextChanged; if
                // the same client id is already there, TextChanged does not fire and the list is
                // not rebuilt.
                tx_idClient.Text = idClientStr;
                // Names are HTML-decoded because they are stored with HTML entities.
                tx_prenom.Text = WebUtility.HtmlDecode(dt.Rows[0].ItemArray[1].ToString());
                tx_nom.Text = WebUtility.HtmlDecode(dt.Rows[0].ItemArray[2].ToString());
                tx_telMaison.Text = dt.Rows[0].ItemArray[3].ToString();
                tx_cell.Text = dt.Rows[0].ItemArray[4].ToString();

                tx_adresse.Text = dt.Rows[0].ItemArray[11].ToString();
                tx_courriel.Text = dt.Rows[0].ItemArray[12].ToString();

                // A found client is shown locked, with the edit button available.
                enableClient(false);
                setToolTipClient(dt.Rows[0].ItemArray[5].ToString());

            }else{
                //le numéro n'est pas dans la base. on prérempli un peu les zones.
               if(!doNotClearClient){clearClient();}
               enableClient(true);
                    idClient=0;
                    // Clearing the id first reloads the animal list for id 0. clearListAnimal then
                    // empties it, including "Nouvel animal", so animals can be picked only after
                    // the client is saved and has an id.
                    tx_idClient.Text = "";
                    // The explicit rb_tel_Check call is needed because CheckedChanged does not
                    // fire when the cell button is already checked; the typed number goes into the
                    // cell field.
                    rb_telCell.Checked = true; 
                    rb_tel_Check();
                    clearListAnimal();
                    setToolTipClient("");
            }

            }else{ //si pas valide on clear le client.
                // An invalid number clears and locks the client, and hides the edit button as
                // well.
                clearClient(); 
                enableClient(false);
                btn_edit.Visible = false;
                  setToolTipClient("");
            }
            return idClient; 
        }

        private void setToolTipClient(string msg)
        {
            // The note shows at once on hover and stays up to 32 seconds. The icon is hidden when
            // the note is blank, which is also how the caller clears it.
            ToolTipNoteClient.InitialDelay = 0;
             ToolTipNoteClient.AutoPopDelay = 32000;
            ToolTipNoteClient.SetToolTip(img_noteClient, msg);
            
            if (msg.Trim() == "")
            {
                img_noteClient.Visible = false;
            }else
            {
                img_noteClient.Visible = true;
            }
        }

        private void setToolTipAnimal(string msg)
        {
            ToolTipNoteClient.InitialDelay = 0;
             ToolTipNoteClient.AutoPopDelay = 32000;
              ToolTipNoteClient.SetToolTip(img_noteAnimal, msg);
            
            if (msg.Trim() == "")
            {
                img_noteAnimal.Visible = false;
            }else
            {
                img_noteAnimal.Visible = true;
            }
        }

        private void setToolTipRDV(string msg)
        {
            // ShowAlways lets this tooltip appear even when the form is not the active window.
            ToolTipNoteClient.ReshowDelay = 0;
            ToolTipNoteClient.InitialDelay = 0;
                        ToolTipNoteClient.ShowAlways = true;


            ToolTipNoteClient.SetToolTip(img_noteRdv, msg);
            
            if (msg.Trim() == "")
            {
                img_noteRdv.Visible = false;
            }else
            {
                img_noteRdv.Visible = true;
            }
        }


        private void clearClient()
        {
            // Clearing the id also reloads the animal list for id 0 through TextChanged.
            tx_idClient.Text = "";
            tx_prenom.Text = "";
            tx_nom.Text = "";
            tx_telMaison.Text = "";
            tx_cell.Text = "";
            tx_adresse.Text = "";
            tx_courriel.Text = "";
        }

        /// <summary>
        /// Switches the client detail fields between editing and display, and moves focus and the
        /// save, cancel and edit buttons to match.
        /// </summary>
        private void enableClient(bool enable)
        {
            tx_telMaison.Enabled  = enable;
            tx_prenom.Enabled =(enable);
            
            
            
            
            tx_nom.Enabled = (enable);
            tx_cell.Enabled = (enable);
            tx_adresse.Enabled = (enable);
            tx_courriel.Enabled = (enable);
             // The phone box stays enabled in both modes; btn_edit_Click disables it again after
             // this call.
             tx_tel.Enabled = true; 
            if (enable)
            {
                tx_prenom.Focus();
            }else{
                  list_animal.Focus(); 
            }
            
           

            showRbTel(enable);
            btn_saveClient.Visible = enable;
            btn_cancel.Visible = enable;
     
            btn_edit.Visible = !enable;
        }
        /// <summary>
        /// Updates the client when tx_idClient holds a real id, and inserts otherwise. An insert
        /// writes the new id back into tx_idClient, which reloads the animal list.
        /// </summary>
        private void saveClient()
        {
            string idClient = tx_idClient.Text;

            MySqlConnection connection = new MySqlConnection(MySQLConnectionStr);
            connection.Open();

            MySqlCommand cmd = connection.CreateCommand();


            cmd.Parameters.AddWithValue("@idClient", idClient);
            cmd.Parameters.AddWithValue("@telMaison", tx_telMaison.Text);
            cmd.Parameters.AddWithValue("@telCell", tx_cell.Text);
            cmd.Parameters.AddWithValue("@prenom", tx_prenom.Text);
            cmd.Parameters.AddWithValue("@nom", tx_nom.Text);
            cmd.Parameters.AddWithValue("@adresse", tx_adresse.Text);
            cmd.Parameters.AddWithValue("@courriel", tx_courriel.Text);
 

            // Both "" and "0" mean the client has no row yet.
            bool isUpdate = idClient != "" && idClient != "0";
            
            if (isUpdate)
            {
                cmd.CommandText = "UPDATE Client SET telMaison=@telMaison, telCell=@telCell, prenomClient=@prenom, nomClient=@nom, adresseDep=@adresse, courriel=@courriel WHERE idClient=@idClient";
            }else
            {
                // A new client starts with an empty note and SMS code, actif set to 1, and 'win'
                // as creator.
                cmd.CommandText = "INSERT INTO Client(telMaison, telCell, prenomClient, nomClient, note, courriel,codeSMS, actif, creePar, dateCreation, adresseDep) "+
                "VALUES (@telMaison, @telCell, @prenom, @nom, '', @courriel, '', 1, 'win', NOW(),@adresse )";

            }
            
            cmd.CommandTimeout = 120;
            cmd.ExecuteNonQuery();
            connection.Close();

            if (!isUpdate)
            { 
            tx_idClient.Text = cmd.LastInsertedId.ToString();
            }
        }

        /// <summary>
        /// Validates the client fields and checks the database for another active client that
        /// shares either phone number. With no conflict and no errors it saves and locks the fields
        /// and returns true. Otherwise it returns false after showing either the duplicate prompt
        /// or the list of errors.
        /// </summary>
        private bool saveClientClick()
        {
            bool retourSaveClient = true;  
            string messageerr = "";

            if (tx_telMaison.Text.Trim() == "" && tx_cell.Text.Trim() == "")
            {
                messageerr = messageerr + "- Au moins un numéro de téléphone est obligatoire." + Environment.NewLine + Environment.NewLine;
            }
            if (tx_telMaison.Text.Length>0 && !(tx_telMaison.Text.Length == 10))
            {
                messageerr = messageerr + "- Le numéro de téléphone fixe est invalide." + Environment.NewLine + Environment.NewLine;
            }
            if (tx_cell.Text.Length>0 && !(tx_cell.Text.Length == 10))
            {
                messageerr = messageerr + "- Le numéro de cellulire est invalide." + Environment.NewLine + Environment.NewLine;
            }
            if (tx_prenom.Text.Trim() == "")
            {
                messageerr = messageerr + "- Le prénom est obligatoire.                      " + Environment.NewLine + Environment.NewLine;
            }
            if (tx_nom.Text.Trim() == "")
            {
                messageerr = messageerr + "- Le nom est obligatoire.                         " + Environment.NewLine + Environment.NewLine;
            }
            if (tx_prenom.Text.Length > 50)
            {
                messageerr = messageerr + "- Le prénom contient " + tx_prenom.Text.Length.ToString() + " caractères (max 50).             " + Environment.NewLine + Environment.NewLine;
            }
            if (tx_nom.Text.Length > 50)
            {
                messageerr = messageerr + "- Le nom contient " + tx_nom.Text.Length.ToString() + " caractères (max 50).             " + Environment.NewLine + Environment.NewLine;
            }

            // An empty tx_idClient becomes "0", so for a new client idClient<>@idClient excludes
            // nobody.
            string query = "SELECT idClient, telMaison, telCell, prenomClient, nomClient,  note, actif FROM Client WHERE (telCell=@telCell or telMaison=@telCell or telCell=@telMaison or telMaison=@telMaison) and actif=1 and idClient<>@idClient ";
          
            DataTable dt = new DataTable();
            string idClient = "0";
            if(tx_idClient.Text.Trim()!=""){  idClient = tx_idClient.Text.Trim(); }
            MySqlDataAdapter adapter = new MySqlDataAdapter(query, MySQLConnectionStr);
            adapter.SelectCommand.Parameters.AddWithValue("@idClient", idClient);

            // An empty field is sent as "999", so it does not match stored clients whose number is
            // empty.
            if (tx_cell.Text.Trim() == ""){adapter.SelectCommand.Parameters.AddWithValue("@telCell","999");}else{adapter.SelectCommand.Parameters.AddWithValue("@telCell", tx_cell.Text.Trim());}
            if (tx_telMaison.Text.Trim() == ""){adapter.SelectCommand.Parameters.AddWithValue("@telMaison","999");}else{adapter.SelectCommand.Parameters.AddWithValue("@telMaison",tx_telMaison.Text.Trim());}
            
            adapter.Fill(dt);

            int countCallerID = dt.Rows.Count;
            // A duplicate takes precedence over the field errors collected above, which are not
            // shown in this case.
            if (countCallerID > 0)
            {
               retourSaveClient = false;
               DialogResult resultMessageCallerID =  MessageBox.Show(Environment.NewLine +Environment.NewLine+ "Le client "+dt.Rows[0].ItemArray[3].ToString().ToUpper()+" "+dt.Rows[0].ItemArray[4].ToString().ToUpper()+" a déjà les numéros suivants :" + Environment.NewLine + 
                    "Tél maison : " + dt.Rows[0].ItemArray[1].ToString() + Environment.NewLine  + 
                    "Tél cell        : " + dt.Rows[0].ItemArray[2].ToString() + "."+Environment.NewLine+Environment.NewLine+
                    "Voulez-vous ouvrir ce client ?", 
                    "DOUBLON DE TÉLÉPHONE", MessageBoxButtons.YesNo);

               // Choosing Yes switches to the existing client: its id reloads the animals, and the
               // phone lookup below reloads its fields. The method still returns false, so the
               // appointment is not saved in the same click.
               if (resultMessageCallerID == System.Windows.Forms.DialogResult.Yes)
               {
                   tx_idClient.Text = dt.Rows[0].ItemArray[0].ToString();
                   //recharge les données du client dans les zones !
                   string telMaison = tx_telMaison.Text;
                    // Looks the client up by the home number unless it is blank or equals the
                    // phone already searched, in which case the cell number is used.
                    if(telMaison==tx_tel.Text || telMaison.Trim()==""){  tx_tel.Text = tx_cell.Text;  }else{  tx_tel.Text = tx_telMaison.Text;    }
                    int tempInt2 = fillClientByTel(tx_tel.Text);
                       if(tempInt2==-1){ lbl_invalide.Visible=true; }else{ lbl_invalide.Visible=false; }

               }
                 
            }  
            else{
                
                if (messageerr == "")
                {
              
                    
                    saveClient();
                    enableClient(false);
                    retourSaveClient = true; 
                }else
                {
                    retourSaveClient = false; 
                    messageerr = "CHAMPS INVALIDES"+Environment.NewLine+Environment.NewLine  +messageerr;
                    MessageBox.Show(messageerr);
                }
            }
            return retourSaveClient;
        }

        private void btn_saveClient_Click(object sender, EventArgs e)
        {
             
           // The success flag is ignored here; btn_save_Click calls saveClientClick itself when it
           // needs the flag.
           saveClientClick(); 
                
                
                
        }

        /// <summary>
        /// Leaving the phone box runs the same lookup as pressing Enter, each time focus leaves it.
        /// </summary>
        private void tx_tel_Leave(object sender, EventArgs e)
        {
            int tempInt = fillClientByTel(tx_tel.Text); 
                if(tempInt==-1){
                       //tel invalide alors le champ client n'est pas actif
                       
                       lbl_invalide.Visible=true;
                       
                       }else{
                        lbl_invalide.Visible=false;
                        }  
        }

        private void rb_telMaison_CheckedChanged(object sender, EventArgs e)
        {
            rb_tel_Check(); 
        }

        private void rb_telCell_CheckedChanged(object sender, EventArgs e)
        {
            rb_tel_Check(); 
        }

        /// <summary>
        /// Copies the searched number into whichever field the radio buttons choose and empties the
        /// other one.
        /// </summary>
        private void rb_tel_Check()
        {
            if (rb_telMaison.Checked)
            {
                tx_telMaison.Text = tx_tel.Text.Trim();
                tx_cell.Text = "";
            }
            else
            {
                tx_cell.Text = tx_tel.Text.Trim();
                tx_telMaison.Text = "";
            }
        }
        private void showRbTel(bool show)
        {
            rb_telMaison.Visible = show;
            rb_telCell.Visible = show;
        }

        private void tx_idClient_TextChanged(object sender, EventArgs e)
        {
            // Every change of the client id, including to "", rebuilds the animal list.
            fillListAnimal(tx_idClient.Text);
        }

        /// <summary>
        /// Empties every parallel animal list together with the combo items, so the indexes stay
        /// aligned.
        /// </summary>
        private void clearListAnimal()
        {
            _list_idAnimal.Clear();
            _list_especeAnimal.Clear();
            _list_codeTailleAnimal.Clear();
            _list_descTailleAnimal.Clear();
            _list_codeDifficulteAnimal.Clear();
            _list_codeDegriffeAnimal.Clear();
            _list_noteAnimal.Clear();
            _list_idRaceAnimal.Clear();
            _list_raceAnimal.Clear();
            list_animal.Items.Clear();
            _list_tarifAnimal.Clear();
            _list_tempsAnimal.Clear();
            _list_soinsAnimal.Clear();
        }

        /// <summary>
        /// Loads the client's active animals, ordered by name, into the parallel lists and
        /// list_animal, then appends "Nouvel animal" as the last item. Price and time are each a
        /// sum of race, animal and size values. An empty id is queried as 0, which leaves only the
        /// "Nouvel animal" item.
        /// </summary>
        private void fillListAnimal(string idClient)
        {
            if (idClient == "") { idClient = "0"; }
            
            string query = "SELECT idAnimal, nomAnimal, Race.idEspece, Race.idRace, nomFr, Taille.code, descTaille, Animal.actif, "+
                           "    Race.tarifExtra + Animal.tarifExtra + Taille.tarif as tarif,  "+
                           "    Race.soinsTempsExtra + Animal.soinsTempsExtra + Taille.soinsTemps as temps, Animal.codeDifficulte, Animal.codeDegriffe, Animal.note,  Race.soins "+
                           "FROM Animal INNER JOIN Race ON Animal.idRace = Race.idRace INNER JOIN Taille on Race.idTaille = Taille.idTaille "+
                           " WHERE idClient = @idClient AND Animal.actif=1 ORDER BY nomAnimal ";

            DataTable dt = new DataTable();

            MySqlDataAdapter adapter = new MySqlDataAdapter(query, MySQLConnectionStr);
            adapter.SelectCommand.Parameters.AddWithValue("@idClient", idClient.Trim());
            adapter.Fill(dt);

            int count = dt.Rows.Count;
            clearListAnimal();
            for (int i = 0; i < count; i++)
            {
                _list_idAnimal.Add(int.Parse(dt.Rows[i].ItemArray[0].ToString()));
                _list_especeAnimal.Add(int.Parse(dt.Rows[i].ItemArray[2].ToString()));
                _list_codeTailleAnimal.Add(dt.Rows[i].ItemArray[5].ToString());
                _list_descTailleAnimal.Add(dt.Rows[i].ItemArray[6].ToString());
                _list_idRaceAnimal.Add(int.Parse(dt.Rows[i].ItemArray[3].ToString()));
                _list_raceAnimal.Add(dt.Rows[i].ItemArray[4].ToString());
                _list_tarifAnimal.Add(float.Parse(dt.Rows[i].ItemArray[8].ToString()));
                _list_tempsAnimal.Add(float.Parse(dt.Rows[i].ItemArray[9].ToString()));
                _list_codeDifficulteAnimal.Add(dt.Rows[i].ItemArray[10].ToString());
                _list_codeDegriffeAnimal.Add(dt.Rows[i].ItemArray[11].ToString());
                _list_noteAnimal.Add(dt.Rows[i].ItemArray[12].ToString());
                _list_soinsAnimal.Add(dt.Rows[i].ItemArray[13].ToString());
                // Under a culture that writes 1,5, an animal named Rex of race Caniche with price
                // 45 and time 1.5 shows as "Rex (Caniche) 45$ / 1h30".
                list_animal.Items.Add(WebUtility.HtmlDecode(dt.Rows[i].ItemArray[1].ToString()) + " (" + _list_raceAnimal[i] + ") " + _list_tarifAnimal[i].ToString() + "$ / " + floatToTime(_list_tempsAnimal[i].ToString()));
            }
            list_animal.Items.Add("Nouvel animal");
            // The placeholder is put into the text only, with no item selected; btn_save_Click
            // rejects it.
            list_animal.Text = " -- Sélectionnez --";

        }

        /// <summary>
        /// Turns a decimal-hours string whose decimal separator is a comma into "HhMM". "1,75"
        /// gives 1 hour and 0.75 × 60 = 45, so "1h45"; a whole "2" gives "2h00". A dot decimal is
        /// not split, so it appears before "h00" unchanged. A negative value yields a negative
        /// minute part, which is why fillListSoins passes a value without its sign.
        /// </summary>
        private string floatToTime(string fl)
        {
            string timeStr = fl;
            string[] timeParts = timeStr.Split(',');
            float mnt = ( float.Parse(fl) - float.Parse(timeParts[0]));
            if(timeParts.Length <= 2){
                timeStr = timeParts[0] + "h" + (mnt * 60).ToString("00");
            }else{
                timeStr = timeStr + "h";
            }
            
            return timeStr;
        }

         /// <summary>
         /// Loads the toiletteur's size list, code and name. An empty id is queried as 0, and with
         /// no row the fields keep their values.
         /// </summary>
         private void fillToiletteur(string idToiletteur)
        {
            if (idToiletteur == "") { idToiletteur = "0"; }
            
            string query = "SELECT idToiletteur, prenomToiletteur, nomToiletteur, Tailles, codeToiletteur FROM Toiletteur  WHERE idToiletteur = @idToiletteur ";

            DataTable dt = new DataTable();

            MySqlDataAdapter adapter = new MySqlDataAdapter(query, MySQLConnectionStr);
            adapter.SelectCommand.Parameters.AddWithValue("@idToiletteur", idToiletteur.Trim());
            adapter.Fill(dt);

            if (dt.Rows.Count > 0)
            {
                tx_toiletteurTailles.Text = dt.Rows[0].ItemArray[3].ToString();
                _codeToiletteur = dt.Rows[0].ItemArray[4].ToString();
                tx_toiletteur.Text = dt.Rows[0].ItemArray[1].ToString() + " " + dt.Rows[0].ItemArray[2].ToString();
            }
        }

        private void btn_edit_Click(object sender, EventArgs e)
        {
            enableClient(true);
            // Overrides the tx_tel enabling done by enableClient, so the number cannot be changed
            // while the details are edited.
            tx_tel.Enabled = false;
        }

        /// <summary>
        /// The last item is "Nouvel animal" and opens the new-animal panel. Any other item loads
        /// the soins for the animal's race, recomputes the estimate, and warns when the
        /// toiletteur's size list lacks the animal's size.
        /// </summary>
        private void list_animal_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selectedIndex = list_animal.SelectedIndex; 
            if(selectedIndex != list_animal.Items.Count - 1){
            // The race used by fillListSoins comes from the selected animal; the espèce id only
            // guards against an empty value.
            string idEspece = _list_especeAnimal[list_animal.SelectedIndex].ToString(); fillListSoins(idEspece);
          
            cb_proprioPresent.Visible = true;
            string tailleAnimal = _list_codeTailleAnimal[list_animal.SelectedIndex];
            string tailleAnimalDesc = _list_descTailleAnimal[list_animal.SelectedIndex];
            pnl_soins.Visible = true;
            pnl_animal.Visible = false;

            setRDVFin();
            
            // Sizes are stored as codes each followed by ';', so a list "P;M;" accepts size "M"
            // and shows the warning for "G".
            if (!tx_toiletteurTailles.Text.Contains(tailleAnimal + ";"))
            {
                MessageBox.Show("                           AVERTISSEMENT" + Environment.NewLine + tx_toiletteur.Text + " ne fait pas la catégorie '" + tailleAnimalDesc + "'.");
            }

            if (_list_noteAnimal[selectedIndex].Trim() == "")
            {
                setToolTipAnimal("");
            }
            else
            {
                setToolTipAnimal(_list_noteAnimal[selectedIndex].Trim());
            }

            }
            else
            {
                //nouvel animal
                pnl_soins.Visible = false;
                pnl_animal.Visible = true;
                // The espèce list is loaded only the first time the panel opens.
                if (list_espece.Items.Count == 0) { fillListEspece(); }
                setToolTipAnimal("");
            }
        }

        /// <summary>
        /// Empties the soins lists and the combo together so that their indexes stay aligned.
        /// </summary>
        private void clearListSoins()
        {
            _list_idSoins.Clear();
            _list_descSoins.Clear();
            _list_codeSoins.Clear();
            _list_tarifExtraSoins.Clear();
            _list_tempsSoinsExtra.Clear();
            _list_tarifAbsoluSoins.Clear();
            _list_tempsAbsoluSoins.Clear();
            list_soins.Items.Clear();
        }

        /// <summary>
        /// Loads the soins of the selected animal's race and selects the first one. It keeps only
        /// soins open to this toiletteur (empty toiletteurs or "[code]"), and only those listed in
        /// Race.soins as "[code]", ending in '*', or marked allRaces. Within each codeDisplay group
        /// only rows whose toiletteurs equals the group maximum survive. Because '' sorts before
        /// any text, a toiletteur-specific row replaces the general one.
        /// </summary>
        private void fillListSoins(string idEspece)
        {
            if (idEspece == "") { idEspece = "0"; }

            string query = "SELECT idSoins, descSoins, codeSoins, Soins.tarifExtra, Soins.soinsTempsExtra, codeDisplay, tarifAbsolu, tempsAbsolu FROM Soins INNER JOIN Race ON Race.idEspece = Soins.idEspece "+
                " WHERE Race.idRace = @idRace AND (toiletteurs = '' OR toiletteurs LIKE concat('%[',@codeToiletteur,']%')) and (Race.soins LIKE concat('%[',codeSoins,']%')  OR codeSoins LIKE '%*' OR allRaces=1)" + 
                " AND (codeDisplay, toiletteurs) IN  "+
                " (SELECT codeDisplay, MAX(toiletteurs)   "+
                " FROM Soins INNER JOIN Race ON Race.idEspece = Soins.idEspece "+
                " WHERE Race.idRace = @idRace " + 
                " AND (toiletteurs = '' OR toiletteurs LIKE CONCAT('%[', @codeToiletteur, ']%')) AND (Race.soins LIKE CONCAT('%[', codeSoins, ']%')  OR codeSoins LIKE '%*' OR allRaces=1)   "+
                " GROUP BY codeDisplay ) ";


            DataTable dt = new DataTable();

            MySqlDataAdapter adapter = new MySqlDataAdapter(query, MySQLConnectionStr);
            adapter.SelectCommand.Parameters.AddWithValue("@codeToiletteur", _codeToiletteur);
            // The race is taken from the selected animal; this needs an animal item, not "Nouvel
            // animal", to be selected.
            adapter.SelectCommand.Parameters.AddWithValue("@idRace", _list_idRaceAnimal[list_animal.SelectedIndex]);
            adapter.Fill(dt);

            clearListSoins();
            int count = dt.Rows.Count;
            for (int i = 0; i < count; i++)
            {
                _list_idSoins.Add(int.Parse(dt.Rows[i].ItemArray[0].ToString()));
                _list_descSoins.Add(dt.Rows[i].ItemArray[1].ToString());
                _list_codeSoins.Add(dt.Rows[i].ItemArray[2].ToString());
                _list_tarifExtraSoins.Add(float.Parse(dt.Rows[i].ItemArray[3].ToString()));
                _list_tempsSoinsExtra.Add(float.Parse(dt.Rows[i].ItemArray[4].ToString()));
                _list_tarifAbsoluSoins.Add(dt.Rows[i].ItemArray[6].ToString());
                _list_tempsAbsoluSoins.Add(dt.Rows[i].ItemArray[7].ToString());
                string strSign1 = "+";
                string strSign2 = "+";
                if (_list_tarifExtraSoins[i] < 0) { strSign1 = "-"; }
                if (_list_tempsSoinsExtra[i] < 0) { strSign2 = "-"; }
                // The time is passed without its minus sign so floatToTime gets a non-negative
                // value; the sign is written in front of it separately.
                list_soins.Items.Add(dt.Rows[i].ItemArray[1].ToString() + "  (" + strSign1 + _list_tarifExtraSoins[i].ToString() + "$ / " + strSign2 + floatToTime(_list_tempsSoinsExtra[i].ToString().Replace("-", ""))+")");
            }
            if (count > 0)
            {
                // Selecting the first soins raises list_soins_SelectedIndexChanged, which
                // recomputes the estimate.
                list_soins.SelectedIndex = 0;    
            }
        }

        private void list_animal_KeyDown(object sender, KeyEventArgs e)
        {
            // Typing is blocked so the animal can be changed only by picking an item.
            e.SuppressKeyPress = true; 
        }

        private void list_soins_KeyDown(object sender, KeyEventArgs e)
        {
            e.SuppressKeyPress = true;
        }

        private void list_espece_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo index maps to the espèce id through the shared order.
            fillListRace(_list_idEspece[list_espece.SelectedIndex].ToString());
        }

        /// <summary>
        /// Loads the races of one espèce by name. A single race is selected at once; several leave
        /// a placeholder text that saveAnimalClick rejects.
        /// </summary>
        private void fillListRace(string idEspece)
        {
            if (idEspece == "") { idEspece = "0"; }

            string query = "SELECT idRace, nomFr, nomEn FROM Race  WHERE idEspece = @idEspece ORDER BY nomFr ";

            DataTable dt = new DataTable();

            MySqlDataAdapter adapter = new MySqlDataAdapter(query, MySQLConnectionStr);
            adapter.SelectCommand.Parameters.AddWithValue("@idEspece", idEspece.Trim());
            adapter.Fill(dt);

            list_race.Items.Clear();
            _list_idRace.Clear();
            int count = dt.Rows.Count;
            for (int i = 0; i < count; i++)
            {
                list_race.Items.Add(WebUtility.HtmlDecode(dt.Rows[i].ItemArray[1].ToString()));
                _list_idRace.Add(int.Parse(dt.Rows[i].ItemArray[0].ToString()));
            }

            if (count == 1)
            {
                list_race.SelectedIndex = 0;
            }
            else
            {
                if (count > 0)
                {
                    list_race.Text = " -- Sélectionnez --";
                }
            }
        }

        /// <summary>
        /// Searches races of every espèce for names containing the typed text and takes the first
        /// by name. FindString then looks for that name as a prefix in the current list, so "cani"
        /// can select "Caniche". A race of another espèce gives index -1; blank text or no match
        /// clears the text.
        /// </summary>
        private void completeRace(string race)
        {
            if (race.Trim() != "")
            {
                string query = "SELECT idRace, nomFr, nomEn FROM Race  WHERE nomFr like CONCAT('%',@race,'%') ORDER BY nomFr ";

                DataTable dt = new DataTable();

                MySqlDataAdapter adapter = new MySqlDataAdapter(query, MySQLConnectionStr);
                adapter.SelectCommand.Parameters.AddWithValue("@race", race.Trim());
                adapter.Fill(dt);

                int count = dt.Rows.Count;
                if (count > 0)
                {

                    list_race.SelectedIndex = list_race.FindString(WebUtility.HtmlDecode(dt.Rows[0].ItemArray[1].ToString()));
                }
                else
                {
                    list_race.Text = "";
                }
            }
            else
            {
                list_race.Text = "";
            }
        }

        private void list_race_Leave(object sender, EventArgs e)
        {
            // Leaving the race box turns typed text into a real selection, which saveAnimal needs
            // for its index.
            completeRace(list_race.Text);
        }

        private void list_espece_KeyDown(object sender, KeyEventArgs e)
        {
            e.SuppressKeyPress = true;
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // Reloads the client from the database by the current number, discarding edits. For a
            // number not on file, the typed names stay, because editable fields make
            // fillClientByTel keep them.
            int tempInt = fillClientByTel(tx_tel.Text);//remettre les données du client comme elle étaient, on efface ce qui a été saisie. 
        }

        private void btn_saveAnimal_Click(object sender, EventArgs e)
        {
            saveAnimalClick(); 
        }

        /// <summary>
        /// Validates the new animal's name and race, then inserts it and reloads the animal list.
        /// It selects the new animal by the id returned, which fills its soins list. Errors are
        /// shown in one message and false is returned.
        /// </summary>
        private bool saveAnimalClick()
        {
               bool retourSaveAnimal = true;
                string messageerr = "";
  

            if (tx_nomAnimal.Text.Trim() == "")
            {
                messageerr = messageerr + "- Le nom de l'animal est obligatoire.                         " + Environment.NewLine + Environment.NewLine;
            }
            if (list_race.Text.Trim() == "" || list_race.Text == " -- Sélectionnez --")
            {
                messageerr = messageerr + "- La race de l'animal est obligatoire.                        " + Environment.NewLine + Environment.NewLine;
            }
            if (tx_nomAnimal.Text.Length > 30)
            {
                messageerr = messageerr + "- Le nom de l'animal contient " + tx_nomAnimal.Text.Length.ToString() + " caractères (max 30).             " + Environment.NewLine + Environment.NewLine;
            }
  
    
                  if (messageerr == "")
                {
                    string newIdAnimalSaved;
                    newIdAnimalSaved=saveAnimal();
                    // Reloaded explicitly because tx_idClient has not changed, so its TextChanged
                    // handler does not run.
                    fillListAnimal(tx_idClient.Text);

                    //sélection de l'animal.
                    int i = 0;
                    int count = 0;
                    count = _list_idAnimal.Count;
                    for (i = 0; i < count; i++)                 {
                        if (_list_idAnimal[i].ToString() == newIdAnimalSaved)
                        { list_animal.SelectedIndex = i; }
                    }

                    pnl_soins.Visible = true;
                    pnl_animal.Visible = false;
                    retourSaveAnimal = true; 

        }else
        {
                    

                    retourSaveAnimal = false; 
                    messageerr = "CHAMPS INVALIDES"+Environment.NewLine+Environment.NewLine  +messageerr;
                    MessageBox.Show(messageerr);
                }
            
            return retourSaveAnimal;
        }

        /// <summary>
        /// Inserts the animal for the current client, with empty note and codes and 'win' as
        /// creator, and returns the new id as text. A race must be selected in list_race, because
        /// its index picks the id.
        /// </summary>
        private string saveAnimal()
        {
            string idClient = tx_idClient.Text;

            MySqlConnection connection = new MySqlConnection(MySQLConnectionStr);
            connection.Open();

            MySqlCommand cmd = connection.CreateCommand();
             
             
            cmd.Parameters.AddWithValue("@idClient", idClient);
            cmd.Parameters.AddWithValue("@nomAnimal", tx_nomAnimal.Text);
            cmd.Parameters.AddWithValue("@idRace", _list_idRace[list_race.SelectedIndex].ToString());

            cmd.CommandText = "INSERT INTO Animal(idClient, nomAnimal, idRace, creePar, dateCreation, note, codeDegriffe, codeDifficulte) " +
                               "VALUES (@idClient, @nomAnimal, @idRace,'win', NOW(), '', '', '' )";

            cmd.CommandTimeout = 120;
            cmd.ExecuteNonQuery();
            connection.Close();

            return cmd.LastInsertedId.ToString();
        }

        /// <summary>
        /// Computes the duration in decimal hours and the estimated price from the selected animal
        /// and soins, then updates the estimate boxes and the end time. A "1" absolute flag drops
        /// the animal's base value and keeps only the soins value. Example: animal 1.5 h and 45,
        /// soins +0.25 h and +10 gives 1.75 h = 105 minutes and 55.00. With absolute time the
        /// duration is 0.25 h.
        /// </summary>
        private void setRDVFin()
        {
            float duree = 0;
            float tarif = 0;
            try
            {
                if (_list_tempsAbsoluSoins[list_soins.SelectedIndex] == "1")
                {
                    duree = 0;
                }
                else
                {
                    duree = _list_tempsAnimal[list_animal.SelectedIndex];
                }
                if (_list_tarifAbsoluSoins[list_soins.SelectedIndex] == "1")
                {
                    tarif = 0;
                }
                else
                {
                    tarif = _list_tarifAnimal[list_animal.SelectedIndex];
                }
            }
            catch
            {
                // Reached when no animal or soins is selected (index -1 throws), so the stored
                // totals are used.
                duree = _tempsTotal;
                tarif = _tarifTotal;
            }

            try
            {
            // Adds the soins extras when a soins is selected; otherwise the totals from above are
            // kept.
            duree = duree + _list_tempsSoinsExtra[list_soins.SelectedIndex];
            tarif = tarif + _list_tarifExtraSoins[list_soins.SelectedIndex];
            }
            catch{}
            if (itemIdItem == 0)
            {
                dt_fin.Value = dt_debut.Value.AddMinutes(duree * 60);
            }
            tx_tarifTotal.Text =  getValidFloatFormat(tarif.ToString(), true)+"$";
            // Setting this text raises tx_dureeTotal_TextChanged, which sets dt_fin from the
            // rounded minutes.
            tx_dureeTotal.Text = Math.Round(60 * duree,0).ToString();
            // This runs in edit mode too, which is why Load restores the end time it saved.
            dt_fin.Value = dt_debut.Value.AddMinutes(60 * duree);
            // Only a new appointment gets the estimate as its final price; in edit mode the stored
            // price is kept.
            if (itemIdItem == 0)
            {
                tx_vraiTarif.Text = getValidFloatFormat(tarif.ToString(), true);
                calculateAvTx(); 
            }
        }


        private void list_soins_SelectedIndexChanged(object sender, EventArgs e)
        {
            setRDVFin(); 
        }
        
        private void tx_prenom_KeyDown(object sender, KeyEventArgs e)
        {
            
        }

        private void tx_prenom_Leave(object sender, EventArgs e)
        {
            // Lower-casing first matters because ToTitleCase leaves all-capital words alone;
            // "mARIE" becomes "Marie".
            tx_prenom.Text =  System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(tx_prenom.Text.ToLower());
        }

        private void tx_nom_Leave(object sender, EventArgs e)
        {
            tx_nom.Text = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(tx_nom.Text.ToLower());
        }

        private void tx_nomAnimal_Leave(object sender, EventArgs e)
        {
            tx_nomAnimal.Text = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(tx_nomAnimal.Text.ToLower());
        }

        /// <summary>
        /// Shared by the home and cell boxes, with the same digit filter as tx_tel; Enter passes
        /// through and does nothing.
        /// </summary>
        private void tx_telephone_KeyDown(object sender, KeyEventArgs e)
        {

                if (e.KeyCode != Keys.Return)
            {
                if (!(((e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9)) && (e.Modifiers != Keys.Shift) || (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9)))
                {
                    if (e.KeyCode == Keys.Back)
                    {
                        //do nothing, filter by backspace (keycode 8)
                    }
                    else
                    {
                        e.SuppressKeyPress = true;
                    }
                }
            }        
        }

        private void btn_searchCllient_Click(object sender, EventArgs e)
        {
            openFormSearchClient(MySQLConnectionStr); 
        }

        /// <summary>
        /// Opens the client search with the given connection string. On OK it takes the phone
        /// chosen there, reloads the client and hides the invalid label without checking the lookup
        /// result. It returns the dialog result.
        /// </summary>
        public DialogResult openFormSearchClient(string MySQLConnectionStr)
        {
            FormSearchClient searchClient = new FormSearchClient();
            searchClient.MySQLConnectionStr = MySQLConnectionStr;

            DialogResult result = searchClient.ShowDialog();

            if (result == System.Windows.Forms.DialogResult.OK)
            {
                tx_tel.Text = searchClient.telephone;
                fillClientByTel(tx_tel.Text);
                lbl_invalide.Visible = false;
            }

            return result; 
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// A negative TPS rate marks rates as signed for a tax-included price, and the price is
        /// divided by 1 plus both rates made positive. With -0.05 and -0.09975, 114.98 / 1.14975
        /// rounds to 100.00. Otherwise the price is already before tax.
        /// </summary>
        private void calculateAvTx()
        {
            // Called after each price edit and, for new appointments, by setRDVFin. Its result
            // goes to _prixAvTx, which save writes; text that cannot be parsed gives 0.00.
            float price = getFloatFromStr(tx_vraiTarif.Text);
            
            if (_tauxTPS < 0)
            {
                _prixAvTx = (float) Math.Round((price / (1 + (_tauxTVQ * -1) + (_tauxTPS * -1))), 2);
                
            }
            else
            {
                _prixAvTx = (float)Math.Round(price, 2);
            }

            lbl_prixAvTx.Text = "(" + getValidFloatFormat(_prixAvTx.ToString(), true) + " av tx)";
        }


        /// <summary>
        /// Enter normalises the price, recomputes the before-tax amount and moves to the save
        /// button. Other keys are limited to digits, the period keys and Backspace, so a comma
        /// cannot be typed.
        /// </summary>
        private void tx_vraiTarif_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) 
            {
                tx_vraiTarif.Text = getValidFloatFormat(tx_vraiTarif.Text, true);
                calculateAvTx();
                btn_save.Focus();
                
            }else{

            if (!(((e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9)) && (e.Modifiers != Keys.Shift) || (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9)||(e.KeyCode == Keys.Decimal) || (e.KeyCode == Keys.OemPeriod)))
               {
                    if (e.KeyCode == Keys.Back)
                    {
                        //do nothing, filter by backspace (keycode 8)
                    }else{ e.SuppressKeyPress = true;}
                } 
            }
        }

        private void tx_vraiTarif_Leave(object sender, EventArgs e)
        {
            // Leaving the box applies the same normalisation as Enter, for price changes made
            // without pressing Enter.
            tx_vraiTarif.Text = getValidFloatFormat(tx_vraiTarif.Text, true);
            calculateAvTx();
        }

  
        /// <summary>
        /// Treats the text as minutes, shows it as hours, and moves the end to start plus minutes:
        /// 105 gives "(1h45)" under a comma culture. Text that cannot be parsed counts as 0, which
        /// makes the end equal the start, and save rejects that.
        /// </summary>
        private void tx_dureeTotal_TextChanged(object sender, EventArgs e)
        {
            float dureeF = getFloatFromStr(tx_dureeTotal.Text);
            lbl_duree.Text = "(" + floatToTime((dureeF/60).ToString()) + ")";
            dt_fin.Value = dt_debut.Value.AddMinutes(dureeF);
        }
    }

    }
