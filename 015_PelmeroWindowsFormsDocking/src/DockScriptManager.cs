/*
 * Rewires a tree of DockContainers when new content is docked into a receiver container.
 * AddDockContainer sets receiver and newContent for the length of one call, and only a receiver
 * whose Split is None gets a script: each DockEntryMode picks a fixed token array that
 * ExecuteScript runs in order. Tokens store existing children (E), remove them from the receiver
 * (V), create empty children (C), set a split direction (S), place the new content (A) and put the
 * stored children back at a deeper level (R). savedMain and savedSplit carry the stored children
 * from a script's E token to its R token.
 */
using System.Windows.Forms;

namespace Pelmero.Windows.Forms.Docking
{
    public sealed class DockScriptManager
    {
        /// <summary>
        /// Top: both children are kept, the receiver is emptied and split horizontally, the new
        /// content becomes the main child and the old pair, wrapped in one new container, becomes
        /// the split child.
        /// </summary>
        private DockScriptTokens[] VerticalTopScript = new DockScriptTokens[]
            {
                DockScriptTokens.E3,
                DockScriptTokens.V3,
                DockScriptTokens.S1,
                DockScriptTokens.A1,
                DockScriptTokens.R2
            };

        /// <summary>
        /// Bottom: like Top with the sides swapped; the new content becomes the split child and the
        /// wrapped old pair the main child.
        /// </summary>
        private DockScriptTokens[] VerticalBottomScript = new DockScriptTokens[]
            {
                DockScriptTokens.E3,
                DockScriptTokens.V3,
                DockScriptTokens.S1,
                DockScriptTokens.A2,
                DockScriptTokens.R1
            };

        /// <summary>
        /// Left: the main child is detached and removed, a new main is created and split
        /// vertically, the new content goes to its main slot and the old main to its split slot
        /// through R8.
        /// </summary>
        private DockScriptTokens[] VerticalLeftScript = new DockScriptTokens[]
            {
                DockScriptTokens.E2,
                DockScriptTokens.V2,
                DockScriptTokens.C1,
                DockScriptTokens.S4,
                DockScriptTokens.A3,
                DockScriptTokens.R8
            };

        /// <summary>
        /// Right: a clone of the split child is kept, the split child is replaced by a new
        /// container split vertically, the new content goes to its split slot and the clone to its
        /// main slot through R5.
        /// </summary>
        private DockScriptTokens[] VerticalRightScript = new DockScriptTokens[]
            {
                DockScriptTokens.E1,
                DockScriptTokens.V1,
                DockScriptTokens.C2,
                DockScriptTokens.S6,
                DockScriptTokens.A6,
                DockScriptTokens.R5
            };

        /// <summary>
        /// Here the store comes before the clear, so E1 clones the split child before it is
        /// removed.
        /// </summary>
        private DockScriptTokens[] VerticalTopRightScript = new DockScriptTokens[]
            {
                DockScriptTokens.E1,
                DockScriptTokens.V1,
                DockScriptTokens.C2,
                DockScriptTokens.S5,
                DockScriptTokens.A5,
                DockScriptTokens.R6
            };

        /// <summary>
        /// Bottom-right: as Right, but the new split container is split horizontally.
        /// </summary>
        private DockScriptTokens[] VerticalBottomRightScript = new DockScriptTokens[]
            {
                DockScriptTokens.E1,
                DockScriptTokens.V1,
                DockScriptTokens.C2,
                DockScriptTokens.S5,
                DockScriptTokens.A6,
                DockScriptTokens.R5
            };

        /// <summary>
        /// Top-left: as Left, but the new main container is split horizontally.
        /// </summary>
        private DockScriptTokens[] VerticalTopLeftScript = new DockScriptTokens[]
            {
                DockScriptTokens.E2,
                DockScriptTokens.V2,
                DockScriptTokens.C1,
                DockScriptTokens.S3,
                DockScriptTokens.A3,
                DockScriptTokens.R8
            };

        /// <summary>
        /// Bottom-left: as Top-left, but R7 restores the old main into main.main before A4 puts the
        /// new content into main.split, the reverse of Top-left's placement.
        /// </summary>
        private DockScriptTokens[] VerticalBottomLeftScript = new DockScriptTokens[]
            {
                DockScriptTokens.E2,
                DockScriptTokens.V2,
                DockScriptTokens.C1,
                DockScriptTokens.S3,
                DockScriptTokens.R7,
                DockScriptTokens.A4
            };




        /// <summary>
        /// receiver and newContent are non-null only inside AddDockContainer; ExecuteScript checks
        /// them and does nothing otherwise.
        /// </summary>
        private DockContainer receiver = null;
        private DockContainer newContent = null;
        /// <summary>
        /// Neither saved field is reset after a script, so an R token reads whatever the most
        /// recent E token stored.
        /// </summary>
        private DockContainer savedMain = null; // used to store a captured container
        private DockContainer savedSplit = null; // used to store a captured container


        public DockScriptManager()
        {
        }

        /// <summary>
        /// A receiver with a Horizontal or Vertical split is left unchanged; only an unsplit
        /// receiver is rearranged.
        /// </summary>
        public void AddDockContainer(DockContainer receiver, DockContainer newContent, DockEntryMode mode)
        {
            this.receiver = receiver;
            this.newContent = newContent;

            // check to see if the container is vertical
            if (receiver.Split == DockContainerSplit.None)
                DoVerticalScript(mode);

            else if (receiver.Split == DockContainerSplit.Horizontal)
            {
                // at the outer level there are only "vertical containers"
            }

            // Clearing both makes any later ExecuteScript call a no-op until the next
            // AddDockContainer.
            this.receiver = null;
            this.newContent = null;
        }

        private void DoVerticalScript(DockEntryMode mode)
        {
            // A mode with no case here leaves the tree unchanged.
            switch (mode)
            {
                case DockEntryMode.Top:
                    DoVerticalTop();
                    break;
                case DockEntryMode.Bottom:
                    DoVerticalBottom();
                    break;
                case DockEntryMode.Left:
                    DoVerticalLeft();
                    break;
                case DockEntryMode.Right:
                    DoVerticalRight();
                    break;
                case DockEntryMode.TopLeft:
                    DoVerticalTopLeft();
                    break;
                case DockEntryMode.BottomLeft:
                    DoVerticalBottomLeft();
                    break;
                case DockEntryMode.TopRight:
                    DoVerticalTopRight();
                    break;
                case DockEntryMode.BottomRight:
                    DoVerticalBottomRight();
                    break;
            }
        }

        private void DoVerticalTop()
        {
            // Order within a script matters: R tokens read what E tokens stored, and S and A
            // tokens on nested slots need the container a C token created. The other script
            // runners below work the same way.
            for (int i = 0; i < VerticalTopScript.Length; i++)
                ExecuteScript(VerticalTopScript[i]);
        }

        private void DoVerticalBottom()
        {
            for (int i = 0; i < VerticalBottomScript.Length; i++)
                ExecuteScript(VerticalBottomScript[i]);
        }

        private void DoVerticalLeft()
        {
            for (int i = 0; i < VerticalLeftScript.Length; i++)
                ExecuteScript(VerticalLeftScript[i]);
        }

        private void DoVerticalRight()
        {
            for (int i = 0; i < VerticalRightScript.Length; i++)
                ExecuteScript(VerticalRightScript[i]);
        }

        private void DoVerticalTopLeft()
        {
            for (int i = 0; i < VerticalTopLeftScript.Length; i++)
                ExecuteScript(VerticalTopLeftScript[i]);
        }

        private void DoVerticalBottomLeft()
        {
            for (int i = 0; i < VerticalBottomLeftScript.Length; i++)
                ExecuteScript(VerticalBottomLeftScript[i]);
        }

        private void DoVerticalTopRight()
        {
            for (int i = 0; i < VerticalTopRightScript.Length; i++)
                ExecuteScript(VerticalTopRightScript[i]);
        }

        private void DoVerticalBottomRight()
        {
            for (int i = 0; i < VerticalBottomRightScript.Length; i++)
                ExecuteScript(VerticalBottomRightScript[i]);
        }






        
        private void ExecuteScript(DockScriptTokens token)
        {
            if (receiver == null || newContent == null)
                return;
            
            switch (token)
            {
                case DockScriptTokens.S1: // Split horizontal
                    DoSH();
                    break;
                case DockScriptTokens.S2: // Split vertical
                    DoSV();
                    break;
                case DockScriptTokens.S3: // Split main horizontal
                    DoSMH();
                    break;
                case DockScriptTokens.S4: // Split main vertical
                    DoSMV();
                    break;
                case DockScriptTokens.S5: // Split split horizontal
                    DoSSH();
                    break;
                case DockScriptTokens.S6: // Split split vertical
                    DoSSV();
                    break;

                case DockScriptTokens.A1: // Add new container to main
                    DoACM();
                    break;
                case DockScriptTokens.A2: // Add new container to split
                    DoACS();
                    break;
                case DockScriptTokens.A3: // Add new container to main main
                    DoACMM();
                    break;
                case DockScriptTokens.A4: // Add new container to main split
                    DoACMS();
                    break;
                case DockScriptTokens.A5: // Add new container to split main
                    DoACSM();
                    break;
                case DockScriptTokens.A6: // Add new container to split split
                    DoACSS();
                    break;

                case DockScriptTokens.E1: // Store receiver split container
                    DoSS();
                    break;
                case DockScriptTokens.E2: // Store receiver main container
                    DoSM();
                    break;
                case DockScriptTokens.E3: // Store both receiver containers
                    DoSB();
                    break;

                case DockScriptTokens.V1: // Clear receiver split container
                    DoVS();
                    break;
                case DockScriptTokens.V2: // Clear receiver main container
                    DoVM();
                    break;
                case DockScriptTokens.V3: // Clear both receiver split containers
                    DoVB();
                    break;

                case DockScriptTokens.R1: // Restore both containers to receiver main container
                    DoRBM();
                    break;
                case DockScriptTokens.R2: // Restore both containers to receiver split container
                    DoRBS();
                    break;
                case DockScriptTokens.R3: // Restore stored split in receiver main main container
                    DoRSMM();
                    break;
                case DockScriptTokens.R4: // Restore stored split in receiver main split container
                    DoRSMS();
                    break;
                case DockScriptTokens.R5: // Restore stored split in receiver split main container
                    DoRSSM();
                    break;
                case DockScriptTokens.R6: // Restore stored split in receiver split split container
                    DoRSSS();
                    break;
                case DockScriptTokens.R7: // Restore stored main in receiver main main container
                    DoRMMM();
                    break;
                case DockScriptTokens.R8: // Restore stored main in receiver main split container
                    DoRMMS();
                    break;
                case DockScriptTokens.R9: // Restore stored main in receiver main split container
                    DoRMSM();
                    break;
                case DockScriptTokens.RA: // Restore stored main in receiver split split container
                    DoRMSS();
                    break;



                case DockScriptTokens.C1: // Create new container in receiver main container.
                    DoCM();
                    break;
                case DockScriptTokens.C2: // Create new container in receiver split container.
                    DoCS();
                    break;
            }
        }

        // ************************ TOKEN ACTIONS **************************

        private void DoSH()
        {
            receiver.Split = DockContainerSplit.Horizontal;
        }

        private void DoSV()
        {
            receiver.Split = DockContainerSplit.Vertical;
        }

        private void DoSMH()
        {
            // Needs receiver.MainContainer to exist; in the scripts C1 creates it just before.
            receiver.MainContainer.Split = DockContainerSplit.Horizontal;
        }

        private void DoSMV()
        {
            receiver.MainContainer.Split = DockContainerSplit.Vertical;
        }

        private void DoSSH()
        {
            // Needs receiver.SplitContainer to exist; in the scripts C2 creates it just before.
            receiver.SplitContainer.Split = DockContainerSplit.Horizontal;
        }

        private void DoSSV()
        {
            receiver.SplitContainer.Split = DockContainerSplit.Vertical;
        }


        private void DoACM()
        {
            receiver.MainContainer = this.newContent;
        }

        private void DoACS()
        {
            receiver.SplitContainer = this.newContent;
        }

        private void DoACMM()
        {
            // Relies on the main child created by C1 and split by S3 or S4.
            receiver.MainContainer.MainContainer = this.newContent;
        }

        private void DoACMS()
        {
            receiver.MainContainer.SplitContainer = this.newContent;
        }

        private void DoACSM()
        {
            receiver.SplitContainer.MainContainer = this.newContent;
        }

        private void DoACSS()
        {
            // Relies on the split child created by C2 and split by S5 or S6.
            receiver.SplitContainer.SplitContainer = this.newContent;
        }




        private void DoSS()
        {
            // Keeps a Clone of the split child rather than the live object, unlike DoSM and DoSB;
            // the R tokens rebuild the restored container from this copy.
            savedSplit = (DockContainer)receiver.SplitContainer.Clone();
        }

        private void DoSM()
        {
            // Keeps the live main child and clears its Parent, detaching it from the receiver
            // before V2 removes the main slot.
            savedMain = receiver.MainContainer;
            savedMain.Parent = null;
        }

        private void DoSB()
        {
            // Keeps live references to both children without detaching them; V3 then empties the
            // receiver, and R1 or R2 hangs the same objects under a new container.
            savedSplit = receiver.SplitContainer;
            savedMain = receiver.MainContainer;
        }





        private void DoVS()
        {
            receiver.RemoveSplitContainer();
        }

        private void DoVM()
        {
            receiver.RemoveMainContainer();
        }

        private void DoVB()
        {
            receiver.RemoveAllContainers();
        }






        private void DoRBM()
        {
            // Example for Bottom: a receiver with children M and S ends with main = T and split =
            // new content, where T holds M as main and S as split.
            DockContainer tempContainer = new DockContainer(receiver);
            tempContainer.AddBothContainers(savedMain, savedSplit);
            receiver.MainContainer = tempContainer;
        }

        private void DoRBS()
        {
            DockContainer tempContainer = new DockContainer(receiver);
            tempContainer.AddBothContainers(savedMain, savedSplit);
            // The Top counterpart of DoRBM: the wrapper holding the old pair becomes the split
            // child after A1 has filled the main slot.
            receiver.SplitContainer = tempContainer;
        }


        private void DoRSMM()
        {
            bool fromSimple = false;
            // A saved container with no children is a leaf that holds tool windows directly.
            // CreateDockContainer builds its replacement under the given parent, and for a leaf
            // every DockPanelToolWindow in the saved container's Controls is then added to the
            // replacement with AddContent(win, true); a container with children gets no tool
            // windows copied here. savedSplit must have been set by E1 or E3.
            if (savedSplit.MainContainer == null &&
                savedSplit.SplitContainer == null)
                fromSimple = true;

            receiver.MainContainer.MainContainer = receiver.CreateDockContainer(savedSplit, receiver.MainContainer);

            if (fromSimple)
            {
                foreach (DockPanelToolWindow win in savedSplit.Controls)
                    receiver.MainContainer.MainContainer.AddContent(win, true);
            }
        }

        private void DoRSMS()
        {
            bool fromSimple = false;
            // Same leaf handling as DoRSMM, placing the result in main.split.
            if (savedSplit.MainContainer == null &&
                savedSplit.SplitContainer == null)
                fromSimple = true;

            receiver.MainContainer.SplitContainer = receiver.CreateDockContainer(savedSplit, receiver.MainContainer);

            if (fromSimple)
            {
                foreach (DockPanelToolWindow win in savedSplit.Controls)
                    receiver.MainContainer.SplitContainer.AddContent(win, true);
            }
        }


        private void DoRSSM()
        {
            bool fromSimple = false;
            if (savedSplit.MainContainer == null &&
                savedSplit.SplitContainer == null)
                fromSimple = true;

            // Same pattern, into split.main; R5 is the restore step of Right and Bottom-right.
            receiver.SplitContainer.MainContainer = receiver.CreateDockContainer(savedSplit, receiver.SplitContainer);

            if (fromSimple)
            {
                foreach (DockPanelToolWindow win in savedSplit.Controls)
                    receiver.SplitContainer.MainContainer.AddContent(win, true);
            }
        }

        private void DoRSSS()
        {
            bool fromSimple = false;
            if (savedSplit.MainContainer == null &&
                savedSplit.SplitContainer == null)
                fromSimple = true;

            // Same pattern, into split.split; R6 ends the Top-right script.
            receiver.SplitContainer.SplitContainer = receiver.CreateDockContainer(savedSplit, receiver.SplitContainer);

            if (fromSimple)
            {
                foreach (DockPanelToolWindow win in savedSplit.Controls)
                    receiver.SplitContainer.SplitContainer.AddContent(win, true);
            }
        }




        private void DoRMMM()
        {
            bool fromSimple = false;
            // R7, used by Bottom-left: a leaf saved main is rebuilt as in DoRSMM. Otherwise its
            // two children are taken out first, the emptied saved main is turned into a new
            // container in main.main, and the children are attached to it again with
            // AddBothContainers.
            if (savedMain.MainContainer == null &&
                savedMain.SplitContainer == null)
            {
                fromSimple = true;

                receiver.MainContainer.MainContainer = receiver.CreateDockContainer(savedMain, receiver.MainContainer);

                if (fromSimple)
                {
                    foreach (DockPanelToolWindow win in savedMain.Controls)
                        receiver.MainContainer.MainContainer.AddContent(win, true);
                }
            }
            else
            {
                if (savedMain.MainContainer != null)
                    MessageBox.Show(savedMain.MainContainer.Controls.Count.ToString());

                if (savedMain.SplitContainer != null)
                    MessageBox.Show(savedMain.SplitContainer.Controls.Count.ToString());

                DockContainer storedMainChild = savedMain.MainContainer;
                DockContainer storedSplitChild = savedMain.SplitContainer;
                savedMain.RemoveAllContainers();
                receiver.MainContainer.MainContainer = receiver.CreateDockContainer(savedMain, receiver.MainContainer);
                receiver.MainContainer.MainContainer.AddBothContainers(storedMainChild, storedSplitChild);
            }
        }

        private void DoRMMS()
        {
            bool fromSimple = false;
            // R8, used by Left and Top-left: only a leaf saved main is rebuilt in main.split, with
            // its tool windows copied as DoRSMM does.
            if (savedMain.MainContainer == null &&
                savedMain.SplitContainer == null)
            {
                fromSimple = true;
                receiver.MainContainer.SplitContainer = receiver.CreateDockContainer(savedMain, receiver.MainContainer);

                if (fromSimple)
                {
                    foreach (DockPanelToolWindow win in savedMain.Controls)
                        receiver.MainContainer.SplitContainer.AddContent(win, true);
                }
            }

            else
                MessageBox.Show("Muie!!");
        }

        private void DoRMSM()
        {
            bool fromSimple = false;
            if (savedMain.MainContainer == null &&
                savedMain.SplitContainer == null)
                fromSimple = true;

            // Same pattern as DoRMMS without the leaf-only branch: the saved main is rebuilt in
            // main.split.
            receiver.MainContainer.SplitContainer = receiver.CreateDockContainer(savedMain, receiver.MainContainer);

            if (fromSimple)
            {
                foreach (DockPanelToolWindow win in savedMain.Controls)
                    receiver.MainContainer.SplitContainer.AddContent(win, true);
            }
        }


        private void DoRMSS()
        {
            bool fromSimple = false;
            if (savedMain.MainContainer == null &&
                savedMain.SplitContainer == null)
                fromSimple = true;

            // Same pattern, rebuilding the saved main in split.split under the receiver's split
            // child.
            receiver.SplitContainer.SplitContainer = receiver.CreateDockContainer(savedMain, receiver.SplitContainer);

            if (fromSimple)
            {
                foreach (DockPanelToolWindow win in savedMain.Controls)
                    receiver.SplitContainer.SplitContainer.AddContent(win, true);
            }
        }

        private void DoCM()
        {
            // The new empty container is given the receiver, and C1 runs after V2, so the
            // following S and A tokens have a main child to work on.
            receiver.MainContainer = new DockContainer(receiver);
        }

        private void DoCS()
        {
            // C2 does the same for the split slot, after V1.
            receiver.SplitContainer = new DockContainer(receiver);
        }
    }
}
