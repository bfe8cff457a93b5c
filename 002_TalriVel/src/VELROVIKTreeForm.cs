/*
 * Fills the tree on load with a top node for each on-going bill of lading, labelled with its
 * number, holding the numbers of the on-going containers associated with it, and then expands it
 * all.
 */
using System;
using System.Text;
using System.Windows.Forms;
using DotNetPluginCommon;

namespace TalriVel
{
    /// <summary>
    /// A tree of the on-going bills of lading, each with the on-going containers linked to it.
    /// </summary>
    public partial class VELROVIKTreeForm : Form
    {
        public VELROVIKTreeForm()
        {
            InitializeComponent();
        }

        private void VELROVIKTreeForm_Load(object sender, EventArgs e)
        {
            // The first call, given null, returns the size of the array that the same call then
            // fills.
            int[] BillOfLadings = new int[TadbirAPI.VELROVIK_GetOnGoingBillOfLadings(null)];
            TadbirAPI.VELROVIK_GetOnGoingBillOfLadings(BillOfLadings);
            int[] Containers = new int[TadbirAPI.VELROVIK_GetOnGoingContainers(null)];
            TadbirAPI.VELROVIK_GetOnGoingContainers(Containers);

            StringBuilder Buffer = new StringBuilder(256);
            foreach (int BillOfLadingId in BillOfLadings)
            {
                TadbirAPI.VELROVIK_GetBLNoFromBLId(BillOfLadingId, Buffer);
                TreeNode blNode = trvBillOfLadings.Nodes.Add(Buffer.ToString());
                // Every container is tested against every bill of lading, so a container linked to
                // two of them shows under both.
                foreach (int ContainerId in Containers)
                {
                    if (TadbirAPI.VELROVIK_IsContainerAssociated(ContainerId, BillOfLadingId))
                    {
                        TadbirAPI.VELROVIK_GetContainerNoFromContainerId(ContainerId, Buffer);
                        blNode.Nodes.Add(Buffer.ToString());
                    }
                }
            }
            trvBillOfLadings.ExpandAll();
        }
    }
}
