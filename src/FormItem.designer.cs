using System.Drawing;
using System.Windows.Forms;
namespace System.Windows.Forms.Calendar
{
    partial class FormItem
    {
        private Label label2;
        private DateTimePicker dt_debut;
        private Label label1;
        private Label label3;
        private DateTimePicker dt_fin;
        private Label label4;
        private Label label5;
        private ComboBox list_animal;
        private Label lbl_soins;
        private ComboBox list_soins;
        private Button btn_save;
        private TextBox tx_toiletteur;
        private TextBox tx_idToiletteur;
        private TextBox tx_idClient;
        private TextBox tx_tel;
        private Label label7;
        private Panel panel1;
        private TextBox tx_nom;
        private TextBox tx_telMaison;
        private Label label11;
        private Label label8;
        private TextBox tx_prenom;
        private Label label9;
        private Label label10;
        private TextBox tx_cell;
        private Button btn_saveClient;
        private RadioButton rb_telCell;
        private RadioButton rb_telMaison;
        private Button btn_edit;

        private System.ComponentModel.IContainer components = null;
        private TextBox tx_toiletteurTailles;
        private CheckBox cb_proprioPresent;
        private Panel pnl_soins;
        private Panel pnl_animal;
        private ComboBox list_race;
        private Label lbl_race;
        private ComboBox list_espece;
        private TextBox tx_nomAnimal;
        private Label lbl_nomAnimal;
        private Button btn_cancel;
        private Button btn_saveAnimal;
        private Label label6;
        private Label label12;
        private TextBox tx_tarifTotal;
        private TextBox tx_dureeTotal;
        private Label lbl_invalide;
        private Button btn_searchCllient;
        private PictureBox img_noteClient;
        private PictureBox img_noteAnimal;
        private Label label13;
        private TextBox tx_vraiTarif;
        private Label lbl_prixAvTx;
        private PictureBox img_noteRdv;
        private CheckBox cb_domicile;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary> 
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Forms

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary> 
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormItem));
            this.label2 = new System.Windows.Forms.Label();
            this.dt_debut = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dt_fin = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.list_animal = new System.Windows.Forms.ComboBox();
            this.lbl_soins = new System.Windows.Forms.Label();
            this.list_soins = new System.Windows.Forms.ComboBox();
            this.btn_save = new System.Windows.Forms.Button();
            this.tx_toiletteur = new System.Windows.Forms.TextBox();
            this.tx_idToiletteur = new System.Windows.Forms.TextBox();
            this.tx_idClient = new System.Windows.Forms.TextBox();
            this.tx_tel = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tx_adresse = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.img_noteClient = new System.Windows.Forms.PictureBox();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.rb_telCell = new System.Windows.Forms.RadioButton();
            this.rb_telMaison = new System.Windows.Forms.RadioButton();
            this.tx_nom = new System.Windows.Forms.TextBox();
            this.tx_telMaison = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tx_prenom = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tx_cell = new System.Windows.Forms.TextBox();
            this.btn_saveClient = new System.Windows.Forms.Button();
            this.btn_edit = new System.Windows.Forms.Button();
            this.tx_toiletteurTailles = new System.Windows.Forms.TextBox();
            this.cb_proprioPresent = new System.Windows.Forms.CheckBox();
            this.pnl_soins = new System.Windows.Forms.Panel();
            this.cb_domicile = new System.Windows.Forms.CheckBox();
            this.img_noteAnimal = new System.Windows.Forms.PictureBox();
            this.pnl_animal = new System.Windows.Forms.Panel();
            this.btn_saveAnimal = new System.Windows.Forms.Button();
            this.list_race = new System.Windows.Forms.ComboBox();
            this.lbl_race = new System.Windows.Forms.Label();
            this.list_espece = new System.Windows.Forms.ComboBox();
            this.tx_nomAnimal = new System.Windows.Forms.TextBox();
            this.lbl_nomAnimal = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tx_tarifTotal = new System.Windows.Forms.TextBox();
            this.tx_dureeTotal = new System.Windows.Forms.TextBox();
            this.lbl_invalide = new System.Windows.Forms.Label();
            this.btn_searchCllient = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.tx_vraiTarif = new System.Windows.Forms.TextBox();
            this.lbl_prixAvTx = new System.Windows.Forms.Label();
            this.img_noteRdv = new System.Windows.Forms.PictureBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tx_noteRDV = new System.Windows.Forms.TextBox();
            this.list_toiletteur = new System.Windows.Forms.ComboBox();
            this.tx_courriel = new System.Windows.Forms.TextBox();
            this.lbl_courriel = new System.Windows.Forms.Label();
            this.lbl_duree = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img_noteClient)).BeginInit();
            this.pnl_soins.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img_noteAnimal)).BeginInit();
            this.pnl_animal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img_noteRdv)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(61, 455);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 16);
            this.label2.TabIndex = 14;
            this.label2.Text = "Date RDV";
            // 
            // dt_debut
            // 
            this.dt_debut.CustomFormat = "dddd dd MMM HH:mm";
            this.dt_debut.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dt_debut.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt_debut.Location = new System.Drawing.Point(173, 452);
            this.dt_debut.Name = "dt_debut";
            this.dt_debut.Size = new System.Drawing.Size(349, 22);
            this.dt_debut.TabIndex = 31;
            this.dt_debut.ValueChanged += new System.EventHandler(this.dt_debut_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(63, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 16);
            this.label1.TabIndex = 11;
            this.label1.Text = "Horaire de ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(72, 482);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 16);
            this.label3.TabIndex = 16;
            this.label3.Text = "Fin RDV";
            // 
            // dt_fin
            // 
            this.dt_fin.CustomFormat = "dddd dd MMM HH:mm";
            this.dt_fin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dt_fin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt_fin.Location = new System.Drawing.Point(173, 479);
            this.dt_fin.Name = "dt_fin";
            this.dt_fin.Size = new System.Drawing.Size(349, 22);
            this.dt_fin.TabIndex = 32;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial Black", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(503, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(102, 30);
            this.label4.TabIndex = 18;
            this.label4.Text = "IdClient";
            this.label4.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(89, 284);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(55, 16);
            this.label5.TabIndex = 20;
            this.label5.Text = "Animal";
            // 
            // list_animal
            // 
            this.list_animal.BackColor = System.Drawing.SystemColors.Window;
            this.list_animal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.list_animal.FormattingEnabled = true;
            this.list_animal.Location = new System.Drawing.Point(174, 280);
            this.list_animal.Name = "list_animal";
            this.list_animal.Size = new System.Drawing.Size(402, 24);
            this.list_animal.TabIndex = 8;
            this.list_animal.SelectedIndexChanged += new System.EventHandler(this.list_animal_SelectedIndexChanged);
            this.list_animal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.list_animal_KeyDown);
            // 
            // lbl_soins
            // 
            this.lbl_soins.AutoSize = true;
            this.lbl_soins.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_soins.Location = new System.Drawing.Point(83, 5);
            this.lbl_soins.Name = "lbl_soins";
            this.lbl_soins.Size = new System.Drawing.Size(47, 16);
            this.lbl_soins.TabIndex = 22;
            this.lbl_soins.Text = "Soins";
            // 
            // list_soins
            // 
            this.list_soins.BackColor = System.Drawing.SystemColors.Window;
            this.list_soins.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.list_soins.FormattingEnabled = true;
            this.list_soins.Location = new System.Drawing.Point(161, 2);
            this.list_soins.Name = "list_soins";
            this.list_soins.Size = new System.Drawing.Size(402, 24);
            this.list_soins.TabIndex = 11;
            this.list_soins.SelectedIndexChanged += new System.EventHandler(this.list_soins_SelectedIndexChanged);
            this.list_soins.KeyDown += new System.Windows.Forms.KeyEventHandler(this.list_soins_KeyDown);
            // 
            // btn_save
            // 
            this.btn_save.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_save.Location = new System.Drawing.Point(459, 606);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(130, 37);
            this.btn_save.TabIndex = 100;
            this.btn_save.Text = "Enregistrer";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // tx_toiletteur
            // 
            this.tx_toiletteur.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tx_toiletteur.Location = new System.Drawing.Point(14, 5);
            this.tx_toiletteur.Name = "tx_toiletteur";
            this.tx_toiletteur.ReadOnly = true;
            this.tx_toiletteur.Size = new System.Drawing.Size(46, 22);
            this.tx_toiletteur.TabIndex = 99;
            this.tx_toiletteur.TabStop = false;
            this.tx_toiletteur.Visible = false;
            // 
            // tx_idToiletteur
            // 
            this.tx_idToiletteur.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tx_idToiletteur.Location = new System.Drawing.Point(534, 34);
            this.tx_idToiletteur.Name = "tx_idToiletteur";
            this.tx_idToiletteur.ReadOnly = true;
            this.tx_idToiletteur.Size = new System.Drawing.Size(82, 32);
            this.tx_idToiletteur.TabIndex = 25;
            this.tx_idToiletteur.Visible = false;
            // 
            // tx_idClient
            // 
            this.tx_idClient.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tx_idClient.Location = new System.Drawing.Point(482, -1);
            this.tx_idClient.Name = "tx_idClient";
            this.tx_idClient.ReadOnly = true;
            this.tx_idClient.Size = new System.Drawing.Size(94, 32);
            this.tx_idClient.TabIndex = 26;
            this.tx_idClient.Visible = false;
            this.tx_idClient.TextChanged += new System.EventHandler(this.tx_idClient_TextChanged);
            // 
            // tx_tel
            // 
            this.tx_tel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tx_tel.Location = new System.Drawing.Point(173, 43);
            this.tx_tel.Name = "tx_tel";
            this.tx_tel.Size = new System.Drawing.Size(280, 22);
            this.tx_tel.TabIndex = 1;
            this.tx_tel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tx_tel_KeyDown);
            this.tx_tel.Leave += new System.EventHandler(this.tx_tel_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(63, 47);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(83, 16);
            this.label7.TabIndex = 27;
            this.label7.Text = "Téléphone";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tx_courriel);
            this.panel1.Controls.Add(this.lbl_courriel);
            this.panel1.Controls.Add(this.tx_adresse);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.img_noteClient);
            this.panel1.Controls.Add(this.btn_cancel);
            this.panel1.Controls.Add(this.rb_telCell);
            this.panel1.Controls.Add(this.rb_telMaison);
            this.panel1.Controls.Add(this.tx_nom);
            this.panel1.Controls.Add(this.tx_telMaison);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.tx_prenom);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.tx_cell);
            this.panel1.Controls.Add(this.btn_saveClient);
            this.panel1.Controls.Add(this.btn_edit);
            this.panel1.Location = new System.Drawing.Point(33, 80);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(543, 178);
            this.panel1.TabIndex = 29;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // tx_adresse
            // 
            this.tx_adresse.Enabled = false;
            this.tx_adresse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tx_adresse.Location = new System.Drawing.Point(141, 132);
            this.tx_adresse.Multiline = true;
            this.tx_adresse.Name = "tx_adresse";
            this.tx_adresse.Size = new System.Drawing.Size(280, 35);
            this.tx_adresse.TabIndex = 7;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(45, 135);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(66, 16);
            this.label15.TabIndex = 102;
            this.label15.Text = "Adresse";
            // 
            // img_noteClient
            // 
            this.img_noteClient.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("img_noteClient.BackgroundImage")));
            this.img_noteClient.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.img_noteClient.Location = new System.Drawing.Point(429, 105);
            this.img_noteClient.Name = "img_noteClient";
            this.img_noteClient.Size = new System.Drawing.Size(36, 36);
            this.img_noteClient.TabIndex = 100;
            this.img_noteClient.TabStop = false;
            this.img_noteClient.Visible = false;
            // 
            // btn_cancel
            // 
            this.btn_cancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_cancel.BackgroundImage")));
            this.btn_cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_cancel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_cancel.Location = new System.Drawing.Point(479, 55);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(45, 44);
            this.btn_cancel.TabIndex = 7;
            this.btn_cancel.TabStop = false;
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Visible = false;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // rb_telCell
            // 
            this.rb_telCell.AutoSize = true;
            this.rb_telCell.Location = new System.Drawing.Point(429, 34);
            this.rb_telCell.Name = "rb_telCell";
            this.rb_telCell.Size = new System.Drawing.Size(28, 17);
            this.rb_telCell.TabIndex = 3;
            this.rb_telCell.Text = " ";
            this.rb_telCell.UseVisualStyleBackColor = true;
            this.rb_telCell.Visible = false;
            this.rb_telCell.CheckedChanged += new System.EventHandler(this.rb_telCell_CheckedChanged);
            // 
            // rb_telMaison
            // 
            this.rb_telMaison.AutoSize = true;
            this.rb_telMaison.Location = new System.Drawing.Point(429, 9);
            this.rb_telMaison.Name = "rb_telMaison";
            this.rb_telMaison.Size = new System.Drawing.Size(28, 17);
            this.rb_telMaison.TabIndex = 99;
            this.rb_telMaison.Text = " ";
            this.rb_telMaison.UseVisualStyleBackColor = true;
            this.rb_telMaison.Visible = false;
            this.rb_telMaison.CheckedChanged += new System.EventHandler(this.rb_telMaison_CheckedChanged);
            // 
            // tx_nom
            // 
            this.tx_nom.Enabled = false;
            this.tx_nom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tx_nom.Location = new System.Drawing.Point(141, 80);
            this.tx_nom.Name = "tx_nom";
            this.tx_nom.Size = new System.Drawing.Size(280, 22);
            this.tx_nom.TabIndex = 5;
            this.tx_nom.Leave += new System.EventHandler(this.tx_nom_Leave);
            // 
            // tx_telMaison
            // 
            this.tx_telMaison.Enabled = false;
            this.tx_telMaison.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tx_telMaison.Location = new System.Drawing.Point(141, 5);
            this.tx_telMaison.Name = "tx_telMaison";
            this.tx_telMaison.Size = new System.Drawing.Size(280, 22);
            this.tx_telMaison.TabIndex = 2;
            this.tx_telMaison.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tx_telephone_KeyDown);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(63, 83);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(46, 16);
            this.label11.TabIndex = 44;
            this.label11.Text = "*Nom";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(46, 7);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 16);
            this.label8.TabIndex = 38;
            this.label8.Text = "Tél. fixe";
            // 
            // tx_prenom
            // 
            this.tx_prenom.Enabled = false;
            this.tx_prenom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tx_prenom.Location = new System.Drawing.Point(141, 55);
            this.tx_prenom.Name = "tx_prenom";
            this.tx_prenom.Size = new System.Drawing.Size(280, 22);
            this.tx_prenom.TabIndex = 4;
            this.tx_prenom.Leave += new System.EventHandler(this.tx_prenom_Leave);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(74, 35);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 16);
            this.label9.TabIndex = 40;
            this.label9.Text = "Cell";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(42, 58);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(67, 16);
            this.label10.TabIndex = 42;
            this.label10.Text = "*Prénom";
            // 
            // tx_cell
            // 
            this.tx_cell.Enabled = false;
            this.tx_cell.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tx_cell.Location = new System.Drawing.Point(141, 30);
            this.tx_cell.Name = "tx_cell";
            this.tx_cell.Size = new System.Drawing.Size(280, 22);
            this.tx_cell.TabIndex = 3;
            this.tx_cell.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tx_telephone_KeyDown);
            // 
            // btn_saveClient
            // 
            this.btn_saveClient.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_saveClient.BackgroundImage")));
            this.btn_saveClient.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_saveClient.Font = new System.Drawing.Font("Arial Black", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_saveClient.Location = new System.Drawing.Point(429, 55);
            this.btn_saveClient.Name = "btn_saveClient";
            this.btn_saveClient.Size = new System.Drawing.Size(45, 44);
            this.btn_saveClient.TabIndex = 6;
            this.btn_saveClient.TabStop = false;
            this.btn_saveClient.UseVisualStyleBackColor = true;
            this.btn_saveClient.Visible = false;
            this.btn_saveClient.Click += new System.EventHandler(this.btn_saveClient_Click);
            // 
            // btn_edit
            // 
            this.btn_edit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_edit.BackgroundImage")));
            this.btn_edit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_edit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_edit.Location = new System.Drawing.Point(429, 55);
            this.btn_edit.Name = "btn_edit";
            this.btn_edit.Size = new System.Drawing.Size(45, 44);
            this.btn_edit.TabIndex = 8;
            this.btn_edit.TabStop = false;
            this.btn_edit.UseVisualStyleBackColor = true;
            this.btn_edit.Visible = false;
            this.btn_edit.Click += new System.EventHandler(this.btn_edit_Click);
            // 
            // tx_toiletteurTailles
            // 
            this.tx_toiletteurTailles.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tx_toiletteurTailles.Location = new System.Drawing.Point(459, -1);
            this.tx_toiletteurTailles.Name = "tx_toiletteurTailles";
            this.tx_toiletteurTailles.ReadOnly = true;
            this.tx_toiletteurTailles.Size = new System.Drawing.Size(82, 32);
            this.tx_toiletteurTailles.TabIndex = 30;
            this.tx_toiletteurTailles.Visible = false;
            // 
            // cb_proprioPresent
            // 
            this.cb_proprioPresent.AutoSize = true;
            this.cb_proprioPresent.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_proprioPresent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_proprioPresent.Location = new System.Drawing.Point(304, 36);
            this.cb_proprioPresent.Name = "cb_proprioPresent";
            this.cb_proprioPresent.Size = new System.Drawing.Size(138, 20);
            this.cb_proprioPresent.TabIndex = 12;
            this.cb_proprioPresent.Text = " Proprio présent";
            this.cb_proprioPresent.UseVisualStyleBackColor = true;
            this.cb_proprioPresent.Visible = false;
            // 
            // pnl_soins
            // 
            this.pnl_soins.Controls.Add(this.cb_domicile);
            this.pnl_soins.Controls.Add(this.img_noteAnimal);
            this.pnl_soins.Controls.Add(this.list_soins);
            this.pnl_soins.Controls.Add(this.cb_proprioPresent);
            this.pnl_soins.Controls.Add(this.lbl_soins);
            this.pnl_soins.Location = new System.Drawing.Point(14, 308);
            this.pnl_soins.Name = "pnl_soins";
            this.pnl_soins.Size = new System.Drawing.Size(574, 80);
            this.pnl_soins.TabIndex = 11;
            this.pnl_soins.TabStop = true;
            // 
            // cb_domicile
            // 
            this.cb_domicile.AutoSize = true;
            this.cb_domicile.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_domicile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_domicile.Location = new System.Drawing.Point(80, 36);
            this.cb_domicile.Name = "cb_domicile";
            this.cb_domicile.Size = new System.Drawing.Size(174, 20);
            this.cb_domicile.TabIndex = 108;
            this.cb_domicile.Text = "Toilettage à domicile";
            this.cb_domicile.UseVisualStyleBackColor = true;
            // 
            // img_noteAnimal
            // 
            this.img_noteAnimal.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("img_noteAnimal.BackgroundImage")));
            this.img_noteAnimal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.img_noteAnimal.Location = new System.Drawing.Point(527, 29);
            this.img_noteAnimal.Name = "img_noteAnimal";
            this.img_noteAnimal.Size = new System.Drawing.Size(36, 36);
            this.img_noteAnimal.TabIndex = 101;
            this.img_noteAnimal.TabStop = false;
            this.img_noteAnimal.Visible = false;
            // 
            // pnl_animal
            // 
            this.pnl_animal.Controls.Add(this.btn_saveAnimal);
            this.pnl_animal.Controls.Add(this.list_race);
            this.pnl_animal.Controls.Add(this.lbl_race);
            this.pnl_animal.Controls.Add(this.list_espece);
            this.pnl_animal.Controls.Add(this.tx_nomAnimal);
            this.pnl_animal.Controls.Add(this.lbl_nomAnimal);
            this.pnl_animal.Location = new System.Drawing.Point(12, 308);
            this.pnl_animal.Name = "pnl_animal";
            this.pnl_animal.Size = new System.Drawing.Size(577, 73);
            this.pnl_animal.TabIndex = 12;
            this.pnl_animal.TabStop = true;
            this.pnl_animal.Visible = false;
            // 
            // btn_saveAnimal
            // 
            this.btn_saveAnimal.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_saveAnimal.BackgroundImage")));
            this.btn_saveAnimal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_saveAnimal.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_saveAnimal.Location = new System.Drawing.Point(504, 16);
            this.btn_saveAnimal.Name = "btn_saveAnimal";
            this.btn_saveAnimal.Size = new System.Drawing.Size(45, 45);
            this.btn_saveAnimal.TabIndex = 50;
            this.btn_saveAnimal.TabStop = false;
            this.btn_saveAnimal.UseVisualStyleBackColor = true;
            this.btn_saveAnimal.Click += new System.EventHandler(this.btn_saveAnimal_Click);
            // 
            // list_race
            // 
            this.list_race.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.list_race.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.list_race.BackColor = System.Drawing.SystemColors.Window;
            this.list_race.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.list_race.FormattingEnabled = true;
            this.list_race.Location = new System.Drawing.Point(162, 36);
            this.list_race.Name = "list_race";
            this.list_race.Size = new System.Drawing.Size(334, 24);
            this.list_race.TabIndex = 15;
            this.list_race.Leave += new System.EventHandler(this.list_race_Leave);
            // 
            // lbl_race
            // 
            this.lbl_race.AutoSize = true;
            this.lbl_race.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_race.Location = new System.Drawing.Point(89, 40);
            this.lbl_race.Name = "lbl_race";
            this.lbl_race.Size = new System.Drawing.Size(40, 16);
            this.lbl_race.TabIndex = 33;
            this.lbl_race.Text = "Race";
            // 
            // list_espece
            // 
            this.list_espece.BackColor = System.Drawing.SystemColors.Window;
            this.list_espece.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.list_espece.FormattingEnabled = true;
            this.list_espece.Location = new System.Drawing.Point(385, 3);
            this.list_espece.Name = "list_espece";
            this.list_espece.Size = new System.Drawing.Size(109, 24);
            this.list_espece.TabIndex = 14;
            this.list_espece.SelectedIndexChanged += new System.EventHandler(this.list_espece_SelectedIndexChanged);
            this.list_espece.KeyDown += new System.Windows.Forms.KeyEventHandler(this.list_espece_KeyDown);
            // 
            // tx_nomAnimal
            // 
            this.tx_nomAnimal.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tx_nomAnimal.Location = new System.Drawing.Point(162, 3);
            this.tx_nomAnimal.Name = "tx_nomAnimal";
            this.tx_nomAnimal.Size = new System.Drawing.Size(217, 22);
            this.tx_nomAnimal.TabIndex = 13;
            this.tx_nomAnimal.Leave += new System.EventHandler(this.tx_nomAnimal_Leave);
            // 
            // lbl_nomAnimal
            // 
            this.lbl_nomAnimal.AutoSize = true;
            this.lbl_nomAnimal.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_nomAnimal.Location = new System.Drawing.Point(93, 7);
            this.lbl_nomAnimal.Name = "lbl_nomAnimal";
            this.lbl_nomAnimal.Size = new System.Drawing.Size(37, 16);
            this.lbl_nomAnimal.TabIndex = 49;
            this.lbl_nomAnimal.Text = "Nom";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(59, 400);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 16);
            this.label6.TabIndex = 45;
            this.label6.Text = "Estimation";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(310, 401);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(61, 16);
            this.label12.TabIndex = 46;
            this.label12.Text = "Minutes";
            // 
            // tx_tarifTotal
            // 
            this.tx_tarifTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tx_tarifTotal.Location = new System.Drawing.Point(173, 398);
            this.tx_tarifTotal.Name = "tx_tarifTotal";
            this.tx_tarifTotal.ReadOnly = true;
            this.tx_tarifTotal.Size = new System.Drawing.Size(94, 22);
            this.tx_tarifTotal.TabIndex = 47;
            this.tx_tarifTotal.TabStop = false;
            // 
            // tx_dureeTotal
            // 
            this.tx_dureeTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tx_dureeTotal.Location = new System.Drawing.Point(389, 400);
            this.tx_dureeTotal.Name = "tx_dureeTotal";
            this.tx_dureeTotal.Size = new System.Drawing.Size(82, 22);
            this.tx_dureeTotal.TabIndex = 29;
            this.tx_dureeTotal.TextChanged += new System.EventHandler(this.tx_dureeTotal_TextChanged);
            // 
            // lbl_invalide
            // 
            this.lbl_invalide.AutoSize = true;
            this.lbl_invalide.BackColor = System.Drawing.Color.White;
            this.lbl_invalide.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_invalide.ForeColor = System.Drawing.Color.DarkRed;
            this.lbl_invalide.Location = new System.Drawing.Point(382, 46);
            this.lbl_invalide.Name = "lbl_invalide";
            this.lbl_invalide.Size = new System.Drawing.Size(63, 16);
            this.lbl_invalide.TabIndex = 100;
            this.lbl_invalide.Text = "Invalide";
            this.lbl_invalide.Visible = false;
            // 
            // btn_searchCllient
            // 
            this.btn_searchCllient.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_searchCllient.Location = new System.Drawing.Point(462, 21);
            this.btn_searchCllient.Name = "btn_searchCllient";
            this.btn_searchCllient.Size = new System.Drawing.Size(98, 44);
            this.btn_searchCllient.TabIndex = 2;
            this.btn_searchCllient.TabStop = false;
            this.btn_searchCllient.Text = "Recherche avancée";
            this.btn_searchCllient.UseVisualStyleBackColor = true;
            this.btn_searchCllient.Click += new System.EventHandler(this.btn_searchCllient_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(99, 427);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(40, 16);
            this.label13.TabIndex = 102;
            this.label13.Text = "Tarif";
            // 
            // tx_vraiTarif
            // 
            this.tx_vraiTarif.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tx_vraiTarif.Location = new System.Drawing.Point(173, 424);
            this.tx_vraiTarif.Name = "tx_vraiTarif";
            this.tx_vraiTarif.Size = new System.Drawing.Size(95, 22);
            this.tx_vraiTarif.TabIndex = 30;
            this.tx_vraiTarif.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tx_vraiTarif_KeyDown);
            this.tx_vraiTarif.Leave += new System.EventHandler(this.tx_vraiTarif_Leave);
            // 
            // lbl_prixAvTx
            // 
            this.lbl_prixAvTx.AutoSize = true;
            this.lbl_prixAvTx.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_prixAvTx.Location = new System.Drawing.Point(311, 425);
            this.lbl_prixAvTx.Name = "lbl_prixAvTx";
            this.lbl_prixAvTx.Size = new System.Drawing.Size(108, 16);
            this.lbl_prixAvTx.TabIndex = 104;
            this.lbl_prixAvTx.Text = "(0.00 av taxes)";
            // 
            // img_noteRdv
            // 
            this.img_noteRdv.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("img_noteRdv.BackgroundImage")));
            this.img_noteRdv.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.img_noteRdv.Location = new System.Drawing.Point(529, 465);
            this.img_noteRdv.Name = "img_noteRdv";
            this.img_noteRdv.Size = new System.Drawing.Size(36, 36);
            this.img_noteRdv.TabIndex = 105;
            this.img_noteRdv.TabStop = false;
            this.img_noteRdv.Visible = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(39, 510);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(98, 16);
            this.label14.TabIndex = 106;
            this.label14.Text = "Note du RDV";
            // 
            // tx_noteRDV
            // 
            this.tx_noteRDV.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tx_noteRDV.Location = new System.Drawing.Point(173, 510);
            this.tx_noteRDV.Multiline = true;
            this.tx_noteRDV.Name = "tx_noteRDV";
            this.tx_noteRDV.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tx_noteRDV.Size = new System.Drawing.Size(403, 86);
            this.tx_noteRDV.TabIndex = 33;
            // 
            // list_toiletteur
            // 
            this.list_toiletteur.BackColor = System.Drawing.SystemColors.Window;
            this.list_toiletteur.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.list_toiletteur.FormattingEnabled = true;
            this.list_toiletteur.Location = new System.Drawing.Point(173, 16);
            this.list_toiletteur.Name = "list_toiletteur";
            this.list_toiletteur.Size = new System.Drawing.Size(280, 24);
            this.list_toiletteur.TabIndex = 1;
            // 
            // tx_courriel
            // 
            this.tx_courriel.Enabled = false;
            this.tx_courriel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tx_courriel.Location = new System.Drawing.Point(141, 106);
            this.tx_courriel.Name = "tx_courriel";
            this.tx_courriel.Size = new System.Drawing.Size(280, 22);
            this.tx_courriel.TabIndex = 6;
            // 
            // lbl_courriel
            // 
            this.lbl_courriel.AutoSize = true;
            this.lbl_courriel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_courriel.Location = new System.Drawing.Point(49, 109);
            this.lbl_courriel.Name = "lbl_courriel";
            this.lbl_courriel.Size = new System.Drawing.Size(62, 16);
            this.lbl_courriel.TabIndex = 104;
            this.lbl_courriel.Text = "Courriel";
            // 
            // lbl_duree
            // 
            this.lbl_duree.AutoSize = true;
            this.lbl_duree.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_duree.Location = new System.Drawing.Point(475, 402);
            this.lbl_duree.Name = "lbl_duree";
            this.lbl_duree.Size = new System.Drawing.Size(50, 16);
            this.lbl_duree.TabIndex = 107;
            this.lbl_duree.Text = "(0h00)";
            // 
            // FormItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(601, 663);
            this.Controls.Add(this.lbl_duree);
            this.Controls.Add(this.list_toiletteur);
            this.Controls.Add(this.tx_noteRDV);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.img_noteRdv);
            this.Controls.Add(this.lbl_prixAvTx);
            this.Controls.Add(this.tx_vraiTarif);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.btn_searchCllient);
            this.Controls.Add(this.lbl_invalide);
            this.Controls.Add(this.tx_dureeTotal);
            this.Controls.Add(this.tx_tarifTotal);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tx_toiletteurTailles);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tx_tel);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tx_idClient);
            this.Controls.Add(this.tx_idToiletteur);
            this.Controls.Add(this.tx_toiletteur);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.list_animal);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dt_fin);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dt_debut);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pnl_animal);
            this.Controls.Add(this.pnl_soins);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormItem";
            this.Text = "Ajout de RDV dans l\'horaire de SOPHIE";
            this.Load += new System.EventHandler(this.FormItem_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img_noteClient)).EndInit();
            this.pnl_soins.ResumeLayout(false);
            this.pnl_soins.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img_noteAnimal)).EndInit();
            this.pnl_animal.ResumeLayout(false);
            this.pnl_animal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img_noteRdv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private TextBox tx_noteRDV;
        private Label label14;
        private ComboBox list_toiletteur;
        private TextBox tx_adresse;
        private Label label15;
        private TextBox tx_courriel;
        private Label lbl_courriel;
        private Label lbl_duree;
    }
}
