/*
 * Tests that drive the heap window (Form1) through its buttons, text box and slider, then check
 * the heap in its intTree by reading the node values in fill order. StartedForm shows a form and
 * presses btnStart, which every test but the entry-point one does before inserting, removing or
 * restarting. Insert types into txtNy and then presses btnNy. HeapRulesTests reuses these helpers
 * and the position check, and its last test builds a Tree directly with its own comparable type.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Every test drives a window on the one X display, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tree.Tests
{
    /// <summary>
    /// One test for each job of the main window, driven through its own controls.
    /// </summary>
    public class FormJobsTests
    {
        /// <summary>
        /// The form is shown before the click because PerformClick raises Click only on a button
        /// that can be selected, and controls on a hidden form cannot be. The caller owns the
        /// returned form and disposes it.
        /// </summary>
        internal static Form1 StartedForm()
        {
            var form = new Form1();
            form.Show();
            Click(form, "btnStart");
            return form;
        }

        /// <summary>
        /// A missing name yields null from Controls, and a control that is not a Button fails the
        /// cast, so a bad name throws instead of silently doing nothing.
        /// </summary>
        internal static void Click(Form form, string name)
        {
            ((Button)form.Controls[name]).PerformClick();
        }

        internal static void Insert(Form form, string text)
        {
            // The text must be set first, since the btnNy handler reads the box when clicked.
            form.Controls["txtNy"].Text = text;
            Click(form, "btnNy");
        }

        /// <summary>The heap's values in fill order, which shows its shape and its order at once.</summary>
        internal static int[] Values(Form1 form)
        {
            // The cast only succeeds while every node holds a boxed int.
            return form.intTree.ListeAfLastNode.Select(n => (int)n.Data).ToArray();
        }

        [Fact]
        public void Main_OpensTheWindowWithOnlyStartAndTheSlider()
        {
            string[] visible = null;
            EventHandler onIdle = null;
            // Application.Idle fires once the message loop started by Main has nothing to do, so
            // the form exists and is laid out. Unsubscribing first keeps this from running again,
            // and closing the form ends the loop so Invoke returns.
            onIdle = (sender, e) =>
            {
                Application.Idle -= onIdle;
                Form form = Application.OpenForms[0];
                // Names are sorted so the assertion does not depend on control order.
                visible = form.Controls.Cast<Control>().Where(c => c.Visible).Select(c => c.Name).OrderBy(n => n).ToArray();
                form.Close();
            };
            Application.Idle += onIdle;

            // Passing null arguments requires Main to take no parameters. The call blocks until
            // the idle handler closes the window.
            typeof(Form1).Assembly.EntryPoint.Invoke(null, null);

            Assert.Equal(new[] { "btnStart", "pictureBox1", "trackBar1" }, visible);
        }

        [Fact]
        public void Start_MakesAHeapHolding38AndShowsTheOtherControls()
        {
            using (Form1 form = StartedForm())
            {
                Assert.Equal(new[] { 38 }, Values(form));
                Assert.False(form.Controls["btnStart"].Visible);
                Assert.All(new[] { "btnNy", "txtNy", "btnRandom", "btnSlet", "btnDeleteTree" },
                    name => Assert.True(form.Controls[name].Visible, name));
            }
        }

        [Fact]
        public void InsertTyped_SiftsTheValueUp()
        {
            using (Form1 form = StartedForm())
            {
                // 38 and 20 become [20, 38] after sift-up. Then 5 lands in slot 2 under 20 and
                // swaps up, giving [5, 38, 20].
                Insert(form, "20");
                Insert(form, "5");

                Assert.Equal(new[] { 5, 38, 20 }, Values(form));
            }
        }

        [Fact]
        public void InsertTyped_TextThatIsNotAnInt_ClearsTheBoxAndInsertsNothing()
        {
            using (Form1 form = StartedForm())
            {
                Insert(form, "abc");

                Assert.Equal("", form.Controls["txtNy"].Text);
                Assert.Equal(new[] { 38 }, Values(form));
            }
        }

        [Fact]
        public void InsertRandom_ShowsAValueFrom0To99AndInsertsIt()
        {
            using (Form1 form = StartedForm())
            {
                Click(form, "btnRandom");

                int shown = int.Parse(form.Controls["txtNy"].Text);
                Assert.InRange(shown, 0, 99);
                Assert.Equal(new[] { Math.Min(shown, 38), Math.Max(shown, 38) }, Values(form));
            }
        }

        [Fact]
        public void Slet_RemovesTheMinimum()
        {
            using (Form1 form = StartedForm())
            {
                // Removing from a one-node heap is expected to leave the 38.
                Click(form, "btnSlet");
                Assert.Equal(new[] { 38 }, Values(form));

                Insert(form, "5");
                Insert(form, "20");
                Insert(form, "10");
                Assert.Equal(new[] { 5, 10, 20, 38 }, Values(form));

                // [5, 10, 20, 38]: the last value 38 moves to the root and slot 3 is dropped. 38
                // then swaps with its smaller child 10, giving [10, 38, 20].
                Click(form, "btnSlet");

                Assert.Equal(new[] { 10, 38, 20 }, Values(form));
                // The removed slot must not linger, either as lastNode or as a child link.
                Assert.Same(form.intTree.ListeAfLastNode.Last(), form.intTree.lastNode);
                Assert.Null(form.intTree.root.LeftNode.LeftNode);
            }
        }

        [Fact]
        public void SletTrae_RestartsFromTheTypedInt_Or50()
        {
            using (Form1 form = StartedForm())
            {
                Insert(form, "5");

                form.Controls["txtNy"].Text = "7";
                Click(form, "btnDeleteTree");
                Assert.Equal(new[] { 7 }, Values(form));

                form.Controls["txtNy"].Text = "x";
                Click(form, "btnDeleteTree");
                Assert.Equal(new[] { 50 }, Values(form));
            }
        }

        [Fact]
        public void Slider_SetsThePixelStepAndNodesStillSettle()
        {
            using (Form1 form = StartedForm())
            {
                var slider = (TrackBar)form.Controls["trackBar1"];
                // Setting Value alone does not raise Scroll, so the handler only runs after the
                // reflective call below.
                slider.Value = 17;
                // Raises the slider's own Scroll event, as a drag does.
                typeof(TrackBar).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(slider, new object[] { EventArgs.Empty });
                Assert.Equal(17, form.intTree.tegneHastigher);

                Insert(form, "40");
                Insert(form, "3");

                // 3 lands in slot 2 under 38 and swaps up.
                Assert.Equal(new[] { 3, 40, 38 }, Values(form));
                // Checked right after the inserts, so with a step of 17 every moved node must
                // already rest exactly on its target.
                HeapRulesTests.AssertEveryNodeOnItsTarget(form.intTree);
            }
        }
    }

    /// <summary>
    /// The rules in Tree.cs that the jobs rest on.
    /// </summary>
    public class HeapRulesTests
    {
        internal static void AssertEveryNodeOnItsTarget(Tree tree)
        {
            Assert.All(tree.ListeAfLastNode, n =>
            {
                Assert.Equal(n.posXanimateTo, n.posX);
                Assert.Equal(n.posYanimateTo, n.posY);
                Assert.True(n.kommetPaaPlads);
            });
        }

        [Fact]
        public void NextFreeSlot_StartsANewLevelWhenOneIsFull_AlsoAfterARemoval()
        {
            using (Form1 form = FormJobsTests.StartedForm())
            {
                // All of these are larger than 38, so none sift up. Eight nodes fill three levels
                // and start a fourth at slot 7, the left child of slot 3.
                foreach (int value in new[] { 40, 41, 42, 43, 44, 45, 46 })
                    FormJobsTests.Insert(form, value.ToString());

                // nodes is fetched once, so the asserts after the removal rely on it being the
                // list the tree keeps updating.
                var nodes = form.intTree.ListeAfLastNode;
                Assert.Same(nodes[3].LeftNode, nodes[7]);
                AssertEveryNodeOnItsTarget(form.intTree);

                // 46 goes to the root and sifts down past 40 and then 42. That frees slot 7 again,
                // so 99 must reuse it under 46.
                FormJobsTests.Click(form, "btnSlet");
                FormJobsTests.Insert(form, "99");

                Assert.Equal(8, nodes.Count);
                Assert.Same(nodes[3].LeftNode, nodes[7]);
                Assert.Equal(new[] { 40, 42, 41, 46, 43, 44, 45, 99 }, FormJobsTests.Values(form));
                AssertEveryNodeOnItsTarget(form.intTree);
            }
        }

        [Fact]
        public void HeapifyDown_TakesTheSmallerChild_WhileItIsSmaller()
        {
            using (Form1 form = FormJobsTests.StartedForm())
            {
                form.Controls["txtNy"].Text = "1";
                FormJobsTests.Click(form, "btnDeleteTree");
                foreach (int value in new[] { 3, 2, 4, 5, 20, 21, 6, 7 })
                    FormJobsTests.Insert(form, value.ToString());

                FormJobsTests.Click(form, "btnSlet");

                // From [1,3,2,4,5,20,21,6,7], 7 goes to the root and swaps with 2 rather than 3.
                // At slot 2 its children 20 and 21 are larger, so it stops.
                Assert.Equal(new[] { 2, 3, 7, 4, 5, 20, 21, 6 }, FormJobsTests.Values(form));
            }
        }

        /// <summary>
        /// Comparison looks only at Value, so two instances can be equal yet told apart by
        /// reference.
        /// </summary>
        private class Tagged : IComparable
        {
            public int Value;
            public int CompareTo(object other) { return Value.CompareTo(((Tagged)other).Value); }
            public override string ToString() { return Value.ToString(); }
        }

        [Fact]
        public void HeapifyUp_StopsAtAnEqualValue()
        {
            var tree = new Tree();
            tree.modtagGUI(new PictureBox { Size = new Size(600, 300) }, null);
            var first = new Tagged { Value = 5 };
            var second = new Tagged { Value = 5 };
            tree.InsertNode(first);
            tree.InsertNode(second);
            tree.TopDownXandYposition();
            tree.PaintTree();

            tree.HeapifyUp();

            // Equal values are not swapped, so the first 5 stays at the root.
            Assert.Same(first, tree.root.Data);
            Assert.Same(second, tree.root.LeftNode.Data);
        }
    }
}
