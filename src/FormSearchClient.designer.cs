using System.Drawing;
using System.Windows.Forms;
namespace System.Windows.Forms.Calendar
{
    partial class FormSearchClient
    {
        private Label lbl_search;
        private TextBox tx_search;
        private Button btn_search;
        private ListBox list_client;
        private Button btn_choose;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Forms

        private void InitializeComponent()
        {
            this.lbl_search = new System.Windows.Forms.Label();
            this.tx_search = new System.Windows.Forms.TextBox();
            this.btn_search = new System.Windows.Forms.Button();
            this.list_client = new System.Windows.Forms.ListBox();
            this.btn_choose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_search
            // 
            this.lbl_search.AutoSize = true;
            this.lbl_search.Location = new System.Drawing.Point(12, 15);
            this.lbl_search.Name = "lbl_search";
            this.lbl_search.Text = "Prénom, nom ou téléphone";
            // 
            // tx_search
            // 
            this.tx_search.Location = new System.Drawing.Point(12, 35);
            this.tx_search.Name = "tx_search";
            this.tx_search.Size = new System.Drawing.Size(330, 20);
            this.tx_search.TabIndex = 0;
            this.tx_search.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tx_search_KeyDown);
            // 
            // btn_search
            // 
            this.btn_search.Location = new System.Drawing.Point(350, 33);
            this.btn_search.Name = "btn_search";
            this.btn_search.Size = new System.Drawing.Size(90, 24);
            this.btn_search.TabIndex = 1;
            this.btn_search.Text = "Rechercher";
            this.btn_search.Click += new System.EventHandler(this.btn_search_Click);
            // 
            // list_client
            // 
            this.list_client.Location = new System.Drawing.Point(12, 65);
            this.list_client.Name = "list_client";
            this.list_client.Size = new System.Drawing.Size(428, 225);
            this.list_client.TabIndex = 2;
            this.list_client.DoubleClick += new System.EventHandler(this.list_client_DoubleClick);
            // 
            // btn_choose
            // 
            this.btn_choose.Location = new System.Drawing.Point(350, 298);
            this.btn_choose.Name = "btn_choose";
            this.btn_choose.Size = new System.Drawing.Size(90, 24);
            this.btn_choose.TabIndex = 3;
            this.btn_choose.Text = "Choisir";
            this.btn_choose.Click += new System.EventHandler(this.btn_choose_Click);
            // 
            // FormSearchClient
            // 
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(452, 334);
            this.Controls.Add(this.lbl_search);
            this.Controls.Add(this.tx_search);
            this.Controls.Add(this.btn_search);
            this.Controls.Add(this.list_client);
            this.Controls.Add(this.btn_choose);
            this.Name = "FormSearchClient";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Recherche avancée";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
