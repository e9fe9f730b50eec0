/*
 * Edits a tree of storage places in memory. The root nodes are the warehouses from
 * Adattar.GetRaktarak(false), and each added child place is named with a number one above its
 * largest numeric sibling. Selecting a node shows its FullPath in _eleresiut, and renames are
 * rejected if they are empty or match another name under the same parent, ignoring case.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.Raktarozas
{
    public partial class Raktarhelykezelo : Form
    {
        public Raktarhelykezelo()
        {
            InitializeComponent();
        }

        private void Raktarhelykezelo_Load(object sender, EventArgs e)
        {
            List<Alaposztalyok.Raktar> raktarak = Adattar.GetRaktarak(false);
            foreach (Alaposztalyok.Raktar rakt in raktarak)
            {
                treeView1.Nodes.Add(rakt.Nev);
            }

            treeView1.ExpandAll();
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            _eleresiut.Text =  e.Node.FullPath;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if(treeView1.SelectedNode == null)
            {
                MessageBox.Show("Válasszon ki egy Raktárat vagy Termékhelyet!");
                return;
            }
            // Only children whose text parses as an integer are counted. For example, children
            // "1", "3" and "A" give 3, so the new node is "4"; a node with no numeric children
            // gets "1".
            int legnagyobbAzon = 0;
            foreach (TreeNode node in treeView1.SelectedNode.Nodes)
            {
                int azon;
                if(int.TryParse(node.Text, out azon) && azon > legnagyobbAzon)
                {
                    legnagyobbAzon = azon;
                }
            }
            treeView1.SelectedNode.Nodes.Add((legnagyobbAzon+1).ToString());
            treeView1.SelectedNode.Expand();
        }

        private void _atnevezes_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode == null)
            { return; }
            // In-place editing works because the designer sets LabelEdit on the tree; the new text
            // is validated in treeView1_AfterLabelEdit.
            treeView1.SelectedNode.BeginEdit();
        }

        private void treeView1_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Label is null when the edit ends without a change, for example on Escape, so nothing
            // is validated then.
            if (e.Label != null)
            {
                if (e.Label.Length > 0)
                {
                    // Ellenőrzés, hogy a címke egyedi-e azonos szülő alatt
                    TreeNodeCollection testverek = e.Node.Parent != null ? e.Node.Parent.Nodes : treeView1.Nodes;
                    // For a root node the siblings are the other warehouses, taken from
                    // treeView1.Nodes.
                    foreach (TreeNode node in testverek)
                    {
                        // The edited node itself is skipped, so changing only the case of its own
                        // name is accepted.
                        if ((node != e.Node) && node.Text.Equals(e.Label, StringComparison.OrdinalIgnoreCase))
                        {
                            e.CancelEdit = true; // Szerkesztés megszakítása
                            MainWindow.HibaUzenet("Ez a név már foglalt! Válasszon egyedi nevet.");
                            e.Node.BeginEdit(); // Szerkesztés újraindítása
                            return;
                        }
                    }
                }
                else
                {
                    // The empty name is refused and the editor is reopened on the same node.
                    e.CancelEdit = true;
                    MessageBox.Show("A csomópont címkéje nem lehet üres.", "Érvénytelen címke");
                    e.Node.BeginEdit();
                }
            }

        }

        private void _dbbeszuras_Click(object sender, EventArgs e)
        {

        }
    }
}
