/*
 * Holds one node of a binary search tree that also carries screen coordinates for drawing. Insert
 * walks down recursively: smaller values go left, larger go right, and equal values are not added.
 * A new node is linked to its parent and given the same tree. It starts at the root's position, as
 * both its current and target coordinates, and becomes the tree's last added node. Insert reads
 * the tree through myTree, so GivMeMyTree must run on a node before Insert is called on it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Tree
{
    public class TreeNode
    {

        /// <summary>
        /// Stores the owning tree; a child created by Insert gets the same tree here before it is
        /// linked, so its own later Insert calls can reach the root.
        /// </summary>
        public void GivMeMyTree(Tree t) {
            myTree = t;
        }




        //variabler
        public int levelButtomUpLeft
        {
            get;
            set;
        }

        public int levelButtomUpRight
        {
            get;
            set;
        }
        public int level
        {
            get;
            set;
        }

        public int posX
        {
            get;
            set;
        }

        public int posY
        {
            get;
            set;
        }

        public int posXanimateTo
        {
            get;
            set;
        }

        public int posYanimateTo
        {
            get;
            set;
        }

        /// <summary>
        /// PictureBox given at construction; Insert passes it on to each child it creates.
        /// </summary>
        PictureBox theBoxNode = null;

        


        Tree myTree = null;

        //Node data m.m. 
        //************************************
        //************************************
        public TreeNode ButtomUpChild { get; set; }
        public TreeNode Parrent { get; set; }
        public TreeNode LeftNode { get; set; }
        public IComparable Data { get; set; }
        public TreeNode RightNode { get; set; }
        //************************************
        //************************************



        //tegning af pile på tre
        Pen pen1 = new Pen(Color.Red, 4);
        //punkter som lange vejen ind skal kunne tegnes 
        public List<Point> listeAfPoints = new List<Point>();
        public bool kommetPaaPlads = false;

        //Lave nodens constructor
        //************************************

        public TreeNode(IComparable nodeData, PictureBox f)
        {
            theBoxNode = f;

            Data = nodeData;
            LeftNode = RightNode = null;
        }
        //************************************

        TreeNode aktuelNode = null;


        //insert node funktion (rekursiv)
        public void Insert(IComparable insertValue,PictureBox pb)
        {

            //opretter en ny node
            aktuelNode = new TreeNode(insertValue, theBoxNode);
            // Target and current coordinates are both copied from the root, so the new node begins
            // drawn at the root's spot.
            aktuelNode.posXanimateTo = myTree.root.posX;
            aktuelNode.posYanimateTo = myTree.root.posY;

            aktuelNode.posX = myTree.root.posX;
            aktuelNode.posY = myTree.root.posY;


            


            // Example: inserting 3 at a node holding 5 gives a negative comparison and goes left;
            // inserting 5 again matches neither branch and nothing is linked.
            if (insertValue.CompareTo(Data) < 0)
            {
                //check om der skal oprettes en ny node
                if (LeftNode == null)
                {
                    aktuelNode.GivMeMyTree(myTree);


                    aktuelNode.Parrent = this;

                    LeftNode = aktuelNode;
                    // Both tree fields are set to the new node.
                    myTree.LastAddetNode = aktuelNode;
                    myTree.lastNode = aktuelNode;
                    aktuelNode = null;
               
                }
                else LeftNode.Insert(insertValue, theBoxNode);

            }

            else if (insertValue.CompareTo(Data) > 0)
            {
                // Mirror of the left branch: the first free right slot takes the new node,
                // otherwise the right child recurses with the same value.
                if (RightNode == null)
                {
                    aktuelNode.GivMeMyTree(myTree);

                    aktuelNode.Parrent = this;

                    RightNode = aktuelNode;
                    myTree.LastAddetNode = aktuelNode;
                    myTree.lastNode = aktuelNode;
                    aktuelNode = null;

                }

                else RightNode.Insert(insertValue, theBoxNode);
            }
        }
    }
}
