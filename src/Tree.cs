/*
 * Holds a binary min-heap of IComparable values as linked nodes and animates it in a picture box.
 * Nodes are filled level by level: InsertNode asks GetInsertParantNode for the next free slot,
 * starting from lastNode, and appends each node to ListeAfLastNode, so that list stays in fill
 * order. TopDownXandYposition then sets every node's target coordinates, and PaintTree redraws
 * frames into one bitmap, with drawCircle stepping any node not yet at its target, until all have
 * arrived. HeapifyUp and HeapifyDown swap only Data values between nodes, never the nodes
 * themselves, and animate each swap by drawing the moving number along its way. modtagGUI must run
 * before any insert or paint, since both use the box and bitmap it stores.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;

namespace Tree
{
    #region Tree
    public class Tree
    {
      
        /// <summary>
        /// Drawing surface over bmp; PaintTree disposes and recreates it on every call.
        /// </summary>
        Graphics gTree;
      

        /// <summary>
        /// Null until the first InsertNode; every method that walks from the root needs it set.
        /// </summary>
        public TreeNode root;
        /// <summary>
        /// Pen for parent-to-child edges; modtagGUI gives it an open arrowhead.
        /// </summary>
        Pen p;
        Bitmap bmp;

        #region modtagGUI

        /// <summary>
        /// Stores the box and form and creates the bitmap at the box's current size, so every frame
        /// is drawn at that size.
        /// </summary>
        public void modtagGUI(PictureBox f, Form1 fo)
        {
            theBox = f;
            myForm = fo;


            drawFormat.FormatFlags = StringFormatFlags.DirectionVertical;
            p = new Pen(Color.Black, 2);
            p.CustomEndCap = new System.Drawing.Drawing2D.AdjustableArrowCap(4, 10, false);

        
             bmp = new Bitmap(theBox.Width, theBox.Height);
         
             //create a Graphics object from our memory bitmap
            gTree = Graphics.FromImage(bmp);
        }
        #endregion modtagGUI

    

        #region Fields


        private PictureBox theBox = null;
        private Form1 myForm = null;
        private Pen pen1 = new Pen(Color.Black, 2);
        System.Drawing.Font drawFont = new System.Drawing.Font("Arial", 14);
        SolidBrush drawBrush = new SolidBrush(Color.Black);
     
         StringFormat drawFormat = new StringFormat();

        public TreeNode LastAddetNode = null;

        /// <summary>
        /// Set by drawCircle whenever a node is not at its target; PaintTree keeps drawing frames
        /// while it is set.
        /// </summary>
        public Boolean skalTegnesEndnuEngang = false;

        /// <summary>
        /// Milliseconds slept between animation frames.
        /// </summary>
        public int tempoAnimationSleep = 1;
        /// <summary>
        /// Pixels a node or moving number advances per frame; the stepping loops reach their target
        /// only while this is positive.
        /// </summary>
        public int tegneHastigher = 10;

        /// <summary>
        /// The most recently filled slot; GetInsertParantNode starts its search here, and after a
        /// removal it is reset to the new tail of ListeAfLastNode.
        /// </summary>
        public TreeNode lastNode = null;
        /// <summary>
        /// Nodes in fill order; its last entry is always the same node as lastNode.
        /// </summary>
        public List<TreeNode> ListeAfLastNode = new List<TreeNode>();

        #endregion Fields

        #region Tree Constructor

        public Tree()
        {
            root = null;
        }

        #endregion Tree Constructor

        #region Insert Method

        /// <summary>
        /// Only links the node in; heap order is not restored here, so callers follow up with
        /// TopDownXandYposition, PaintTree and HeapifyUp.
        /// </summary>
        public void InsertNode(IComparable insertValue)
        {
            TreeNode newNode;
            TreeNode parentNode;


            if (root == null)                               // root is null; create root
            {
                newNode = new TreeNode(insertValue, theBox);
                root = newNode;
                newNode.Parrent = null;


                // The root gets a target equal to its position, so it never animates.
                root.posX = theBox.Width/2;
                root.posY = 40;
                root.posXanimateTo = root.posX;
                root.posYanimateTo = root.posY;

                LastAddetNode = newNode;
            
                ListeAfLastNode.Add(newNode);
                newNode.GivMeMyTree(this);
                

                lastNode = newNode;
            }

            else
            {
                //find insert parent, gets the parent at the node where is need to be insertet

                parentNode = GetInsertParantNode();

                // Left is filled before right, so an empty left slot is the next free one;
                // otherwise the returned parent is missing only its right child.
                if(parentNode.LeftNode == null)
                {
                        newNode = new TreeNode(insertValue, theBox);
                        LastAddetNode = newNode;                        
                        newNode.GivMeMyTree(this);
                        // New nodes start at the top centre, above the root at y 40, so drawCircle
                        // walks them down through their ancestors once targets are set.
                        newNode.posX = theBox.Width / 2;
                        newNode.posY = 0;
                
                        parentNode.LeftNode = newNode;    
                        lastNode = newNode;    
                        ListeAfLastNode.Add(newNode);
                        newNode.Parrent = parentNode;
                }
                else
                {
                        newNode = new TreeNode(insertValue, theBox);
                        LastAddetNode = newNode;
                        newNode.GivMeMyTree(this);
                        newNode.posX = theBox.Width / 2;
                        newNode.posY = 0;
                
                        parentNode.RightNode = newNode;
                        lastNode = newNode;
                        ListeAfLastNode.Add(newNode);

                        newNode.Parrent = parentNode;
                }
            
            }    // end else
        }    // end InsertNode

        #endregion Insert Method

        #region GetInsertParantNode

        /// <summary>
        /// Finds the parent of the next free slot of a complete tree. From a root-only tree it
        /// returns the root; after a root and its two children it returns the root's left child,
        /// and after the root's left child gains both children it returns the root's right child.
        /// </summary>
        public TreeNode GetInsertParantNode(){
                TreeNode currentRoot = lastNode;
                // Climbs while the node is a right child; stopping on a left child means the next
                // slot lies in the subtree to its right.
                while ((currentRoot != root) && (currentRoot.Parrent.LeftNode != currentRoot))
                    currentRoot = currentRoot.Parrent;
                if (currentRoot != root)
                {
                    // If the parent still lacks a right child, that child is the free slot;
                    // otherwise the leftmost node under the right sibling has one.
                    if (currentRoot.Parrent.RightNode == null) currentRoot = currentRoot.Parrent;
                    else
                    {
                        currentRoot = currentRoot.Parrent.RightNode;
                        while (currentRoot.LeftNode != null)
                            currentRoot = currentRoot.LeftNode;
                    }
                }
                else
                {
                    // Reaching the root means the bottom level is full, so the new level begins
                    // under the leftmost node.
                    while (currentRoot.LeftNode != null)
                        currentRoot = currentRoot.LeftNode;
                }
                return currentRoot;
         }
        
        #endregion GetParantNode

        #region Traverse Methods

        #region HeapifyUp

        /// <summary>
        /// Sifts the value at lastNode up while it is strictly smaller than its parent's; an equal
        /// value stops the climb, so duplicates stay put.
        /// </summary>
        public void HeapifyUp()
        {
            IComparable temp, tempParent;
            TreeNode currentNode = lastNode;

            while((currentNode != root) && (currentNode.Data.CompareTo(currentNode.Parrent.Data) < 0)){

                temp = currentNode.Data;
                tempParent = currentNode.Parrent.Data;

                //tegn flytning af nummer så man kan se varerne der bliver flyttet
                HeapifyUpPaintNumberMovingUp(currentNode.posX,currentNode.posY,currentNode.Parrent.posX, currentNode.Parrent.posY, currentNode.Data, temp);

                currentNode.Parrent.Data = temp;
                
                HeapifyUpPaintNumberMovingDown(currentNode.posX,currentNode.posY,currentNode.Parrent.posX, currentNode.Parrent.posY, currentNode.Data, tempParent);
                
                currentNode.Data = tempParent;


                

                Thread.Sleep(tempoAnimationSleep);
                    PaintTree();
                    // Moves up to the parent, which now holds the value being sifted.
                    currentNode = currentNode.Parrent;
            }
        }


        /// <summary>
        /// Steps the x and y coordinates independently by tegneHastigher, clamping so neither
        /// overshoots. From (100,200) to (130,130) at step 10, x arrives after 3 frames and y after
        /// 7, so 7 frames are drawn; data2 is not drawn.
        /// </summary>
        public void HeapifyUpPaintNumberMovingUp(int fromX, int fromY, int toX, int toY, IComparable data, IComparable data2)
        {
            int currentX = fromX;
            int currentY = fromY;


            while(currentX != toX || currentY != toY)
            {
                if(currentX > toX)
                {
                    currentX = currentX - tegneHastigher;
                    if (currentX < toX)
                        currentX = toX;
                }
                else
                {
                    if(currentX < toX)
                    {
                        currentX = currentX + tegneHastigher;
                        if (currentX > toX)
                            currentX = toX;
                    }
                }

                if (currentY > toY)
                {
                    currentY = currentY - tegneHastigher;
                    if (currentY < toY)
                        currentY = toY;
                }
                else
                {
                    if (currentY < toY)
                    {
                        currentY = currentY + tegneHastigher;
                        if (currentY > toY)
                            currentY = toY;
                    }
                }




                // Each frame redraws the tree into the bitmap, then draws the moving number on top
                // of that same image; Update forces a repaint at once, since the UI thread stays
                // busy until the loop ends.
                PaintTree();
                Image newImage = theBox.Image;
                    Graphics newGraphics = Graphics.FromImage(newImage);

                
                drawFont.Dispose();
                drawFont = new System.Drawing.Font("Arial", 12);
                newGraphics.DrawString(data.ToString(), drawFont, drawBrush, currentX + 2, currentY + 4);
                newGraphics.Dispose();
            
            theBox.Image = newImage;
            theBox.Update();


            Thread.Sleep(tempoAnimationSleep);
            }


        }

        /// <summary>
        /// Starts at (toX, toY) and ends at (fromX, fromY), so it carries data2 from the parent
        /// back to the child; the stepping matches the upward version.
        /// </summary>
        public void HeapifyUpPaintNumberMovingDown(int fromX, int fromY, int toX, int toY, IComparable data, IComparable data2)
        {
            int currentX = toX;
            int currentY = toY;
            int toXX = fromX;
            int toYY = fromY;


            while (currentX != toXX || currentY != toYY)
            {
                if (currentX > toXX)
                {
                    currentX = currentX - tegneHastigher;
                    if (currentX < toXX)
                        currentX = toXX;
                }
                else
                {
                    if (currentX < toXX)
                    {
                        currentX = currentX + tegneHastigher;
                        if (currentX > toXX)
                            currentX = toXX;
                    }
                }

                if (currentY > toYY)
                {
                    currentY = currentY - tegneHastigher;
                    if (currentY < toYY)
                        currentY = toYY;
                }
                else
                {
                    if (currentY < toYY)
                    {
                        currentY = currentY + tegneHastigher;
                        if (currentY > toYY)
                            currentY = toYY;
                    }
                }




                PaintTree();
                Image newImage = theBox.Image;
                Graphics newGraphics = Graphics.FromImage(newImage);


                drawFont.Dispose();
                drawFont = new System.Drawing.Font("Arial", 12);
                newGraphics.DrawString(data2.ToString(), drawFont, drawBrush, currentX + 2, currentY + 4);
                newGraphics.Dispose();

                theBox.Image = newImage;
                theBox.Update();


                Thread.Sleep(tempoAnimationSleep);
            }


        }




        #endregion HeapifyUp
        #region HeapifyDown

        /// <summary>
        /// Sifts the root value down while the smaller child is strictly smaller. The root must
        /// exist; a leaf ends the loop at once.
        /// </summary>
        public void HeapifyDown()
        {
            IComparable temp, tempChild;
            TreeNode currentNode = root;
            // Picks the only child, or the smaller of two; a tie picks the right. Children 7 and 4
            // make 4 the candidate.
            TreeNode left = currentNode.LeftNode, right = currentNode.RightNode, potentialChild = (left == null && right == null) ? null :
                                    (left == null) ? right : (right == null) ? left : (left.Data.CompareTo(right.Data) < 0) ? left : right;

            while (potentialChild != null && potentialChild.Data.CompareTo(currentNode.Data) < 0)
            {
                temp = currentNode.Data;
                tempChild = potentialChild.Data;

              // This method starts at its second coordinate pair, so the parent's value is drawn
              // travelling from the current node down to the child.
              HeapifyDownPaintNumberMovingDown(potentialChild.posX, potentialChild.posY, currentNode.posX, currentNode.posY, temp, temp);

                potentialChild.Data = temp;
                PaintTree();
                Thread.Sleep(tempoAnimationSleep);

                // Then the child's value is drawn travelling from the child back up to the current
                // node.
                HeapifyDownPaintNumberMovingDown(currentNode.posX, currentNode.posY, potentialChild.posX, potentialChild.posY, tempChild, tempChild);

                currentNode.Data = tempChild;
                PaintTree();
                Thread.Sleep(tempoAnimationSleep);

                // Continues from the child, which now holds the value being sifted.
                currentNode = potentialChild;
                left = currentNode.LeftNode;
                right = currentNode.RightNode;
                potentialChild = (left == null && right == null) ? null :
                                    (left == null) ? right : (right == null) ? left : (left.Data.CompareTo(right.Data) < 0) ? left : right;
            }


        }


        /// <summary>
        /// Starts at (toX, toY) and steps to (fromX, fromY), drawing data2 each frame; data is not
        /// drawn.
        /// </summary>
        public void HeapifyDownPaintNumberMovingDown(int fromX, int fromY, int toX, int toY, IComparable data, IComparable data2)
        {
            int currentX = toX;
            int currentY = toY;
            int toXX = fromX;
            int toYY = fromY;


            while (currentX != toXX || currentY != toYY)
            {
                if (currentX > toXX)
                {
                    currentX = currentX - tegneHastigher;
                    if (currentX < toXX)
                        currentX = toXX;
                }
                else
                {
                    if (currentX < toXX)
                    {
                        currentX = currentX + tegneHastigher;
                        if (currentX > toXX)
                            currentX = toXX;
                    }
                }

                if (currentY > toYY)
                {
                    currentY = currentY - tegneHastigher;
                    if (currentY < toYY)
                        currentY = toYY;
                }
                else
                {
                    if (currentY < toYY)
                    {
                        currentY = currentY + tegneHastigher;
                        if (currentY > toYY)
                            currentY = toYY;
                    }
                }




                PaintTree();
                Image newImage = theBox.Image;
                Graphics newGraphics = Graphics.FromImage(newImage);


                drawFont.Dispose();
                drawFont = new System.Drawing.Font("Arial", 12);
                newGraphics.DrawString(data2.ToString(), drawFont, drawBrush, currentX + 2, currentY + 4);
                newGraphics.Dispose();

                theBox.Image = newImage;
                theBox.Update();


                Thread.Sleep(tempoAnimationSleep);
            }


        }


        /// <summary>
        /// The same stepping as the others: starts at (toX, toY), steps to (fromX, fromY) and draws
        /// data2, creating a new font each frame without disposing the earlier one or the frame's
        /// Graphics.
        /// </summary>
        public void HeapifyDownPaintNumberMovingUp(int fromX, int fromY, int toX, int toY, IComparable data, IComparable data2)
        {
            int currentX = toX;
            int currentY = toY;
            int toXX = fromX;
            int toYY = fromY;


            while (currentX != toXX || currentY != toYY)
            {
                if (currentX > toXX)
                {
                    currentX = currentX - tegneHastigher;
                    if (currentX < toXX)
                        currentX = toXX;
                }
                else
                {
                    if (currentX < toXX)
                    {
                        currentX = currentX + tegneHastigher;
                        if (currentX > toXX)
                            currentX = toXX;
                    }
                }

                if (currentY > toYY)
                {
                    currentY = currentY - tegneHastigher;
                    if (currentY < toYY)
                        currentY = toYY;
                }
                else
                {
                    if (currentY < toYY)
                    {
                        currentY = currentY + tegneHastigher;
                        if (currentY > toYY)
                            currentY = toYY;
                    }
                }




                PaintTree();
                Image newImage = theBox.Image;
                Graphics newGraphics = Graphics.FromImage(newImage);


                drawFont = new System.Drawing.Font("Arial", 12);
                newGraphics.DrawString(data2.ToString(), drawFont, drawBrush, currentX + 2, currentY + 4);

                theBox.Image = newImage;
                theBox.Update();


                Thread.Sleep(tempoAnimationSleep);
            }


        }
 

        #endregion Heapify Down


        /// <summary>
        /// Recomputes the target of every node from the root down; posX and posY of non-root nodes
        /// are left for drawCircle to move.
        /// </summary>
        public void TopDownXandYposition()
        {
            // The helper's root branch replaces these with the box's horizontal centre and 40.
            root.posX = 600;
            root.posY = 20;

            TopDownXandYpositionHelper(root, 0, "root", root.posX, root.posY);

        }

        /// <summary>
        /// The level passed for a child is always at least 1, because only the root takes the
        /// "root" branch, so the offset formula never divides by zero.
        /// </summary>
        private void TopDownXandYpositionHelper(TreeNode node, int level, string LeftOrRight, int x, int y)
        {

            if (node != null)
            {

                if (LeftOrRight.Equals("root"))
                {
                    node.level = 0;
                    node.posX = theBox.Width / 2;
                    node.posY = 40;
                    node.posXanimateTo = theBox.Width / 2;
                    node.posYanimateTo = 40;
                    // Adds a point on every call, so this list grows by one each time positions
                    // are recomputed.
                    node.listeAfPoints.Add(new Point(node.posXanimateTo, node.posYanimateTo));
               
                    TopDownXandYpositionHelper(node.LeftNode, node.level + 1, "left", node.posXanimateTo, node.posYanimateTo);
                    TopDownXandYpositionHelper(node.RightNode, node.level + 1, "right", node.posXanimateTo, node.posYanimateTo);
               
                }

                if (LeftOrRight.Equals("left"))
                
                {
                    node.level = level;

                    double level2 = level;
                    

                 
                    // Equals 300 divided by the level squared, truncated: 300 at level 1, 75 at
                    // level 2, 33 at level 3, 18 at level 4. With a box 1158 wide the root sits at
                    // x 579 and its children at 279 and 879.
                    int minus = (int)(50 / (level2 * (level2/6)));
                  
                    

                
                    // Each level lies 70 pixels below its parent.
                    node.posXanimateTo = x - minus;
                    node.posYanimateTo = y + 70;

                    TopDownXandYpositionHelper(node.LeftNode, level + 1, "left", node.posXanimateTo, node.posYanimateTo);
                    TopDownXandYpositionHelper(node.RightNode, level + 1, "right", node.posXanimateTo, node.posYanimateTo);
             
                }

                if (LeftOrRight.Equals("right"))
                {
                    node.level = level;
                    double level2 = level;
                    int minus = (int)(50 / (level2 * (level2 / 6)));


                    node.posXanimateTo = x + minus;
                    node.posYanimateTo = y + 70;
                               
              

               
                    TopDownXandYpositionHelper(node.RightNode, level + 1, "right", node.posXanimateTo, node.posYanimateTo);
                    TopDownXandYpositionHelper(node.LeftNode, level + 1, "left", node.posXanimateTo, node.posYanimateTo);
                    
                
                }


            }
        } //end TopDownXandYposition()



        /// <summary>
        /// Draws frames until a full pass finds every node at its target. The root must not be
        /// null, because PaintOneNode draws it without checking.
        /// </summary>
        public void PaintTree()
        {
            gTree.Dispose();
            gTree = Graphics.FromImage(bmp);
            gTree.Clear(Color.White);

            PaintOneNode(root);

            // Each pass both draws and moves nodes one step, so frames repeat until no node
            // reports being off target.
            while (skalTegnesEndnuEngang)
            {
                skalTegnesEndnuEngang = false;
                Thread.Sleep(tempoAnimationSleep);
                gTree.Clear(Color.White);
                PaintOneNode(root);
                theBox.Image = bmp;
                theBox.Update();
            }


            theBox.Image = bmp;
            theBox.Update();




        }

        /// <summary>
        /// Breadth-first walk using the list as a queue, so a parent is always drawn before its
        /// children.
        /// </summary>
        public void PaintOneNode(TreeNode node)
        {

            List<TreeNode> nyListe = new List<TreeNode>();
            nyListe.Add(node);

            while (nyListe.Count > 0)
            {
                TreeNode n = nyListe[0];
                nyListe.RemoveAt(0);
                drawCircle(n);
                drawArrow(n);

                if (n.LeftNode != null)
                {
                    nyListe.Add(n.LeftNode);
                }

                if (n.RightNode != null)
                {
                    nyListe.Add(n.RightNode);
                }
            }

            
            
        }

        /// <summary>
        /// Draws the node at its current position, then, if it is off target, moves it one step
        /// along a route through its ancestors' positions.
        /// </summary>
        public void drawCircle(TreeNode n)
        {



            gTree.DrawEllipse(pen1, n.posX, n.posY, 30, 30);
            drawFont.Dispose();
            drawFont = new System.Drawing.Font("Arial", 12);

            gTree.DrawString(n.Data.ToString(), drawFont, drawBrush, n.posX + 2, n.posY + 4);

            drawFont.Dispose();
            drawFont = new System.Drawing.Font("Arial", 8);


            //tjek om tegning ER korrekt

            //ja = tegn cirklen
            //nej = tegn en cirkel hen imod hvor den skal være


            // tjek om den skal tegnes igen -> hvis den skal < Dvs. den skal flyttes



            if ((n.posXanimateTo == n.posX) && (n.posYanimateTo == n.posY))
            {
                //ban siger at noden er på pladsen
                n.kommetPaaPlads = true;

            }  // hvis den ikke skal flyttes
            else
            {

                skalTegnesEndnuEngang = true;


                //at noden ikke er kommet på plads
                n.kommetPaaPlads = false;

                



                //vi tjekker her på forældrene, således at vi ikke skal tegne forfra:
                //fordelen ved at lave dette er performancen, og at animationen ikke ser forkert ud.

                List<TreeNode> alleKendteParents = new List<TreeNode>();
                                          

                // Builds the path from the root down to n, with the root at index 0.
                TreeNode current = n;

                while (current != null)
                {
                    alleKendteParents.Insert(0, current);
                    current = current.Parrent;
                }



                // i pos 0 findes the rootnode osv..



                while (n.posY >= alleKendteParents[0].posY)
                {
                    alleKendteParents.RemoveAt(0);

                
                    // The path's first entry still below n is the waypoint. Once n is level with
                    // or below every ancestor, only n is left, and it is swapped for a stand-alone
                    // node placed at n's own target.
                    if (alleKendteParents.Count == 1)
                    {
                        TreeNode slutNode = new TreeNode(null, null);

                        slutNode.posX = n.posXanimateTo; 
                        slutNode.posY = n.posYanimateTo;

                        alleKendteParents.RemoveAt(0);
                        alleKendteParents.Add(slutNode);

                        break;

                    }
                    
                }


               

                // The waypoint is never null here, because the list always ends with an ancestor
                // or the target node.
                TreeNode parrentTreeNode = alleKendteParents[0];



                //n er her den node som skal tegnes igen
                //den skal flyttes hastighed n.posX + hastighed  n.posY

                
                if (parrentTreeNode != null)
                {

                  // Moves one axis per frame, the one whose gap is larger. From (579,0) toward the
                  // root at (579,40) it steps down; past y 40 toward a child at (279,110), the x
                  // gap of 300 beats the y gap of 70, so it steps left.
                  if(parrentTreeNode.posY > n.posY)
                  {

                    // The waypoint is to the right of n or less than one step to its left.
                    if (parrentTreeNode.posX > (n.posX - tegneHastigher))
                    {
                        //third mulighed -> vi skal ikke i nogen retning
                        //dog det gør vi
                        //parent.x < n.posx && parrent.y > n.y
                        //   X
                        //
                        //  1
                        //y = n

                        int forskelX = parrentTreeNode.posX - n.posX;
                        int forskelY = parrentTreeNode.posY - n.posY;

                        if (forskelX > forskelY)
                        {
                            //den skal bevæge sig mod højre
                            n.posX = n.posX + tegneHastigher;
                        }
                        else
                        {
                            //den skal bevæge sig mod nedad
                            n.posY = n.posY + tegneHastigher;
                        }
                    }
                    else
                    {
                        //Second mulighed -> vi skal ikke i nogen retning
                        //dog det gør vi
                        //parent.x < n.posx && parrent.y > n.y
                        //   X
                        //
                        //y = n 1
                        //
                        if (parrentTreeNode.posX <= n.posX + tegneHastigher)
                        {
                            // The waypoint lies at least one step to the left of n.
                            int forskelX = n.posX - parrentTreeNode.posX;
                            int forskelY = parrentTreeNode.posY - n.posY;

                            if (forskelX > forskelY)
                            {
                                //den skal bevæge sig mod venstre
                                n.posX = n.posX - tegneHastigher;
                            }
                            else
                            {
                                //den skal bevæge sig mod nedad
                                n.posY = n.posY + tegneHastigher;
                            }


                        }
                        else
                        {
                            //first mulighed -> vi skal ikke i nogen retning
                            //parent.x < n.posx && parrent.y > n.y
                            //   X
                            //
                            //y = n
                            //
                            //x = 1
                        }
                    }

                  }  // end if
                else
                  {
                      // hvis noden skal forsæte hele vejen


                      Console.WriteLine(this.GetInsertParantNode().Data);


                      // Reached once n is level with or below its target row; a step that
                      // overshoots by less than tegneHastigher snaps back. It first prints the
                      // Data of the next insert parent to the console.
                      n.posX = n.posXanimateTo;
                      n.posY = n.posYanimateTo;
                      n.kommetPaaPlads = true;

                  }

                }
                else
                {
                    //parrent er null, derfor skal man gå hen til punkt x og y
                    n.posX = n.posXanimateTo;
                    n.posY = n.posYanimateTo;
                    n.kommetPaaPlads = true;

                }
            }  // end else



         
           
        }




        /// <summary>
        /// Edges start at the bottom centre of a circle (offset 15, 30) and end at the child's top
        /// centre. A child sets its flag only when drawCircle draws it, after its parent, so a
        /// newly arrived child's edge shows up one frame later.
        /// </summary>
        public void drawArrow(TreeNode n)
        {


            //om venstre node skal tegnes =  der er nogen



            if (!(n.LeftNode == null))
            {

                if (n.LeftNode.kommetPaaPlads)
                {
                    gTree.DrawLine(p, n.posX + 15, n.posY + 30, n.LeftNode.posX + 15, n.LeftNode.posY);
                }
            }




            if (!(n.RightNode == null))
            {



                if (n.RightNode.kommetPaaPlads)
                {
                    gTree.DrawLine(p, n.posX + 15, n.posY + 30, n.RightNode.posX + 15, n.RightNode.posY);
                }

            }

        }




        #endregion Traverse Methods


    }    // end class Tree
    #endregion Tree
}
