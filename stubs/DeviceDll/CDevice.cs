// Stand-in for the machine software's package editor (DeviceDll), a host program that does not
// exist off the machine. It only asks for the package, group and subgroup to hand back; it edits
// no package geometry.
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace DeviceDll
{
    public class CDevice
    {
        private ArrayList arReturn = new ArrayList();

        /// <summary>
        /// Shows the editor for a package; true once it was shown. What was saved is read with
        /// ReturnValue.
        /// </summary>
        public bool OpenEditDevice(string subGroup, string package)
        {
            string[] names = { "Package", "Group", "SubGroup" };
            string[] values = { package, "", subGroup };
            TextBox[] boxes = new TextBox[names.Length];

            using (Form frm = new Form())
            {
                frm.Text = "Package Editor";
                frm.FormBorderStyle = FormBorderStyle.FixedDialog;
                frm.ClientSize = new Size(300, 140);

                for (int i = 0; i < names.Length; i++)
                {
                    frm.Controls.Add(new Label { Text = names[i], Location = new Point(12, 15 + i * 30), Size = new Size(80, 20) });
                    boxes[i] = new TextBox { Name = "txt" + names[i], Text = values[i] ?? "", Location = new Point(100, 12 + i * 30), Size = new Size(185, 20) };
                    frm.Controls.Add(boxes[i]);
                }

                Button btnSave = new Button { Text = "Save", DialogResult = DialogResult.OK, Location = new Point(130, 105) };
                Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(210, 105) };
                frm.Controls.Add(btnSave);
                frm.Controls.Add(btnCancel);
                frm.AcceptButton = btnSave;
                frm.CancelButton = btnCancel;

                arReturn.Clear();
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    foreach (TextBox box in boxes)
                        arReturn.Add(box.Text);
                }
            }

            return true;
        }

        public ArrayList ReturnValue()
        {
            return arReturn;
        }
    }
}
