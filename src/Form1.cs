/*
 * Drives a window that shows an animated min-heap built on the Tree class. Pressing Start builds a
 * Tree holding 38 and reveals the other controls. Each insert, typed or random, adds the value at
 * the next free slot, lets it animate into place, then sifts it up. Removing the minimum moves the
 * last node's value into the root and sifts it down. Every button acts on the shared intTree
 * field, which stays null until Start is pressed, and the track bar sets its per-frame step size.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace Tree
{
    public partial class Form1 : Form
    {
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnNy;
        private System.Windows.Forms.TextBox txtNy;
        private System.Windows.Forms.Button btnDeleteTree;
        private System.Windows.Forms.Button btnRandom;
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.Button btnSlet;

        /// <summary>
        /// The heap being shown; null until Start is pressed, and replaced by a fresh Tree when the
        /// tree is reset.
        /// </summary>
        public Tree intTree;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.btnStart = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnNy = new System.Windows.Forms.Button();
            this.txtNy = new System.Windows.Forms.TextBox();
            this.btnDeleteTree = new System.Windows.Forms.Button();
            this.btnRandom = new System.Windows.Forms.Button();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.btnSlet = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnStart
            // 
            this.btnStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStart.Location = new System.Drawing.Point(12, 12);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(76, 35);
            this.btnStart.TabIndex = 0;
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.button1_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Location = new System.Drawing.Point(106, 53);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1158, 616);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // btnNy
            // 
            this.btnNy.Location = new System.Drawing.Point(12, 285);
            this.btnNy.Name = "btnNy";
            this.btnNy.Size = new System.Drawing.Size(75, 23);
            this.btnNy.TabIndex = 3;
            this.btnNy.Text = "Indsæt";
            this.btnNy.UseVisualStyleBackColor = true;
            this.btnNy.Visible = false;
            this.btnNy.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // txtNy
            // 
            this.txtNy.Location = new System.Drawing.Point(12, 315);
            this.txtNy.Name = "txtNy";
            this.txtNy.Size = new System.Drawing.Size(75, 20);
            this.txtNy.TabIndex = 4;
            this.txtNy.Visible = false;
            // 
            // btnDeleteTree
            // 
            this.btnDeleteTree.Location = new System.Drawing.Point(13, 341);
            this.btnDeleteTree.Name = "btnDeleteTree";
            this.btnDeleteTree.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteTree.TabIndex = 5;
            this.btnDeleteTree.Text = "Slet træ";
            this.btnDeleteTree.UseVisualStyleBackColor = true;
            this.btnDeleteTree.Visible = false;
            this.btnDeleteTree.Click += new System.EventHandler(this.btnDeleteTree_Click);
            // 
            // btnRandom
            // 
            this.btnRandom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRandom.Location = new System.Drawing.Point(12, 53);
            this.btnRandom.Name = "btnRandom";
            this.btnRandom.Size = new System.Drawing.Size(76, 75);
            this.btnRandom.TabIndex = 6;
            this.btnRandom.Text = "Indsæt random (0-99)";
            this.btnRandom.UseVisualStyleBackColor = true;
            this.btnRandom.Visible = false;
            this.btnRandom.Click += new System.EventHandler(this.btnRandom_Click);
            // 
            // trackBar1
            // 
            this.trackBar1.Location = new System.Drawing.Point(502, 1);
            this.trackBar1.Maximum = 20;
            this.trackBar1.Minimum = 1;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(170, 45);
            this.trackBar1.TabIndex = 7;
            this.trackBar1.Value = 1;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            // 
            // btnSlet
            // 
            this.btnSlet.Location = new System.Drawing.Point(12, 187);
            this.btnSlet.Name = "btnSlet";
            this.btnSlet.Size = new System.Drawing.Size(75, 23);
            this.btnSlet.TabIndex = 8;
            this.btnSlet.Text = "Slet";
            this.btnSlet.UseVisualStyleBackColor = true;
            this.btnSlet.Visible = false;
            this.btnSlet.Click += new System.EventHandler(this.button1_Click_2);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1276, 681);
            this.Controls.Add(this.btnSlet);
            this.Controls.Add(this.trackBar1);
            this.Controls.Add(this.btnRandom);
            this.Controls.Add(this.btnDeleteTree);
            this.Controls.Add(this.txtNy);
            this.Controls.Add(this.btnNy);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnStart);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "Heap Træ (Mads K. Lund) 16.februar 2013";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;

        public Form1()
        {
            InitializeComponent();
        }




        /// <summary>
        /// modtagGUI must run before PopulateTree, because InsertNode reads the picture box width
        /// and PaintTree draws into the bitmap that modtagGUI creates.
        /// </summary>
        public void testTree()
        {
            int[] intArray = {  38 };
            // Create the tree and populate using int array
            intTree = new Tree();

            intTree.modtagGUI(pictureBox1, this);

            PopulateTree(intArray, intTree, "intTree");
        }

        /// <summary>
        /// Places values in array order without HeapifyUp, so the result is a heap only if the
        /// array already is one; the single-value arrays used here always are. The foreach cast
        /// throws InvalidCastException for an element that is not IComparable.
        /// </summary>
        private static void PopulateTree(Array array, Tree tree, string name)
        {

            foreach (IComparable item in array)
            {
                tree.InsertNode(item);
                // Targets are recomputed after each insert so the new node has somewhere to
                // animate to before PaintTree runs its frames.
                tree.TopDownXandYposition();
                tree.PaintTree();
            }
            tree.TopDownXandYposition();
            tree.PaintTree();
        }

        private static void TraverseTree(Tree tree, string treeType)
        {

        }

        

        /// <summary>
        /// Builds the first tree and swaps the Start button for the editing controls.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            btnStart.Visible = false;
            btnSlet.Visible = true;
            testTree();
            btnNy.Visible = true;
            txtNy.Visible = true;
            btnRandom.Visible = true;
            btnDeleteTree.Visible = true;
            btnSlet.Visible = true;
        }

        private void button2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Convert.ToInt32 throws FormatException for empty or non-numeric text and
        /// OverflowException outside the int range; either case clears the box and inserts nothing.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            Boolean kanKonvertere = false;

            int konverteret = 0;
            try
            {
                konverteret = Convert.ToInt32(txtNy.Text);
                kanKonvertere = true;
            }
            catch (Exception)
            {
                txtNy.Text = "";

            }
            if(kanKonvertere)
            {
                // Order matters: the node is added, given a target and animated into place first,
                // and HeapifyUp then starts from lastNode, which InsertNode has just set to the
                // new node.
                intTree.InsertNode(konverteret);
                intTree.TopDownXandYposition();
                intTree.PaintTree();

                intTree.PaintTree();
                intTree.HeapifyUp();
                intTree.PaintTree();
                
               
            }

        }

        /// <summary>
        /// Random.Next(0, 100) excludes its upper bound, so values run from 0 to 99; the value is
        /// also echoed into the text box.
        /// </summary>
        private void btnRandom_Click(object sender, EventArgs e)
        {

            Random r = new Random();
            int tal = r.Next(0, 100);


            txtNy.Text = tal + "" ;
                intTree.InsertNode(tal);
                intTree.TopDownXandYposition();
                intTree.PaintTree();

                intTree.HeapifyUp();
                intTree.PaintTree();
        }

        /// <summary>
        /// Replaces the whole tree with one holding the typed number, or 50 when the text is not a
        /// valid int. The new Tree starts with its default step size of 10 until the track bar is
        /// moved again.
        /// </summary>
        private void btnDeleteTree_Click(object sender, EventArgs e)
        {


          

            int startTreeValue = 50;
            try
            {
                startTreeValue = Convert.ToInt32(txtNy.Text);
            }
            catch (Exception)
            {
                startTreeValue = 50;

                //tilfoej 50 til intTree

            }
            intTree = new Tree();

            intTree.modtagGUI(pictureBox1, this);

            int[] intArray = { startTreeValue };

            PopulateTree(intArray, intTree, "intTree");
        }

   
        private void slukAlleKnapper()
        {
            btnNy.Visible = false;
            btnRandom.Visible = false;
            btnDeleteTree.Visible = false;
            txtNy.Visible = false;

        }

        private void taendAlleKnapper()
        {
            btnNy.Visible = true;
            btnRandom.Visible = true;
            btnDeleteTree.Visible = true;
            txtNy.Visible = true;

        }

        private void Form1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The bar runs from 1 to 20 pixels per animation step; a Tree created later keeps its own
        /// default until the next scroll.
        /// </summary>
        private void trackBar1_Scroll(object sender, EventArgs e)
        {
          if(intTree != null)
            intTree.tegneHastigher = trackBar1.Value;

        }

        /// <summary>
        /// Removes the minimum. The last-filled node's value replaces the root's, that node is
        /// unlinked, and the new root value sifts down. With only the root left there is no node
        /// to detach, so the heap stays as it is.
        /// </summary>
        private void button1_Click_2(object sender, EventArgs e)
        {
            // Nodes are filled left before right, so a root with no left child has no children at
            // all.
            if (intTree.root.LeftNode == null)
                return;
            //swap mellem rod og sidste indsatte node
          //assign sidste værdi til root
            
          IComparable rootData = intTree.root.Data;
          // ListeAfLastNode is in fill order, which is level order, so its last entry is the
          // bottom-right-most node of the complete tree.
          IComparable sidsteData = intTree.ListeAfLastNode[intTree.ListeAfLastNode.Count - 1].Data;
 
          intTree.root.Data = sidsteData;


            //sæt pointer til nul
          TreeNode nodeAtBlive = intTree.ListeAfLastNode[intTree.ListeAfLastNode.Count-1];
              
            // Unlinks the node from whichever side of its parent holds it, keeping the tree
            // complete.
            if(nodeAtBlive.Parrent.RightNode == nodeAtBlive)
            {
                nodeAtBlive.Parrent.RightNode = null;
            }
                else
                {
                    nodeAtBlive.Parrent.LeftNode = null;
                }
            //remove last fra listen
            intTree.ListeAfLastNode.RemoveAt(intTree.ListeAfLastNode.Count -1);

            //assign lastnode til pointeren inden i listen
                intTree.lastNode = intTree.ListeAfLastNode[intTree.ListeAfLastNode.Count - 1];


            //tegn træet
            intTree.PaintTree();
            // Blocks the UI thread for one second so the moved value is visible in the root before
            // sifting starts.
            System.Threading.Thread.Sleep(1000);

            //gør heapify down algortimen med root
            intTree.HeapifyDown();
            //tegn træet 
            intTree.PaintTree();
            

        }
    }
}
