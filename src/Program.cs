using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace System.Windows.Forms.Calendar
{
    static class Program
    {
        /// <summary>
        /// Opens the appointment dialog as the calendar does for a slot:
        /// Program.exe "id=name;id=name" start end [telClient] [idAnimal] [idItem]
        /// The first groomer is the schedule's groomer. On OK, prints the calendar text and the
        /// start and end.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            List<int> listIdToiletteur = new List<int>();
            List<string> listNomToiletteur = new List<string>();
            foreach (string toiletteur in args[0].Split(';'))
            {
                listIdToiletteur.Add(int.Parse(toiletteur.Split('=')[0]));
                listNomToiletteur.Add(toiletteur.Split('=')[1]);
            }

            Application.EnableVisualStyles();
            FormItem form = new FormItem();
            form.SetListIdToiletteur(listIdToiletteur);
            form.SetIdToiletteur(listIdToiletteur[0]);
            form.SetListNomToiletteur(listNomToiletteur);
            form.SetDateDebut(DateTime.Parse(args[1]));
            form.SetDateFin(DateTime.Parse(args[2]));
            if (args.Length > 3 && args[3] != "") { form.SetTelClient(args[3]); }
            if (args.Length > 4 && args[4] != "") { form.SetIdAnimal(int.Parse(args[4])); }
            if (args.Length > 5 && args[5] != "") { form.SetIdItem(long.Parse(args[5])); }

            if (form.ShowDialog() == DialogResult.OK)
            {
                Console.WriteLine(form.itemText);
                Console.WriteLine(form.itemDtDeb.ToString("yyyy-MM-dd HH:mm") + " - " + form.itemDtFin.ToString("yyyy-MM-dd HH:mm"));
            }
        }
    }
}
