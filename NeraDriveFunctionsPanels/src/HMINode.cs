using System;
using System.Runtime.Serialization;
using System.Windows.Forms;
using BriveDex.Personalisation;

#pragma warning disable 618, 612

namespace NeraDriveFunctionsPanels.Personalisation
{
    /// 
    /// Summary for HMINode.
    /// 
    public class HMINode : TreeNode
    {
        // HMI data linked to the TreeNode.
        private HMIData m_ParamStatus;
        private bool m_bShared;

        /// 
        /// Constructor.
        /// 
        /// Serialization informations.
        /// Serialization context.
        protected HMINode(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Every constructor runs Init, so m_ParamStatus is never null after construction. Only
            // the ParamStatusPty setter can make it null, which is what the null checks in
            // SetVisibleAspect and SetInvisibleAspect guard against.
            Init();
        }

        /// 
        /// Constructor.
        /// 
        /// Text of the node.
        /// Index of the image.
        /// Selected index of the image.
        public HMINode(string text, int imageIndex, int selectedImageIndex)
            : base(text, imageIndex, selectedImageIndex)
        {
            Init();
        }

        /// 
        /// Constructor.
        /// 
        /// Text of the node.
        public HMINode(string text)
            : base(text)
        {
            Init();
        }

        /// Contructor

        public HMINode()
            : base()
        {
            Init();
        }

        /// <summary>

        /// Redefine clone function

        /// </summary>

        /// <returns></returns>

        public override object Clone()
        {
            // The HMIData object is not copied. The clone and this node hold the same instance, so
            // a status change made through either node shows in both.
            HMINode clone = (HMINode)base.Clone();          // Clone the TreeNode class.

            // Clone HMINode members as well.
            clone.m_ParamStatus = m_ParamStatus;

            clone.m_bShared = m_bShared;

            return clone;
        }

        /// 
        /// Init member variables.
        /// 
        private void Init()
        {
            m_ParamStatus = new HMIData();
        }

        /// <summary>

        /// BuildCompletePathName from HMINode

        /// </summary>

        /// <param name="Node">node to be processed</param>

        public static string BuildCompletePathName(HMINode Node)
        {
            string strL;

            if ((Node != null)
                && (Node.Parent != null))
            {
                strL = "";

                for (HMINode MyNode = Node.Parent as HMINode;
                    MyNode != null;
                    MyNode = MyNode.Parent as HMINode)
                {
                }

                return strL;
            }
            else
            {
                return "";
            }
        }

        /// 
        /// Find node corresponding to the parameter by the position.
        /// 
        /// Position of the parameter.
        /// HMINode if found, else null.
        public HMINode FindHMI(int iIdent)
        {
            // Menu entries are skipped even when their rank matches, so only parameter nodes are
            // returned. The search is depth-first, parent before children, and the first match
            // wins, so a duplicate rank further down the tree is never reached.
            if (m_ParamStatus.Rank == iIdent && !m_ParamStatus.IsMenu)
            {           // Parameter found.
                return this;
            }
            else
            {           // The parameter is not at this HMINode.
                HMINode Node;
                HMINode Result = null;

                for (int i = 0; i < Nodes.Count; i++)
                {
                    // Children that are not HMINode are skipped together with their whole subtree.
                    Node = Nodes[i] as HMINode;
                    if (Node == null)
                    {
                        continue;
                    }
                    if ((Result = Node.FindHMI(iIdent)) != null)
                    {
                        return Result;
                    }
                }

                return null;
            }
        }

        /// 
        /// Find node corresponding to the parameter by its name.
        /// 
        /// name of the parameter.
        /// HMINode if found, else null.
        public HMINode FindHMI(string strIdent)
        {
            // Matches on HMIIdentName, so menu entries can be found here, unlike the rank search.
            if (m_ParamStatus.HMIIdentName == strIdent)
            {           // Parameter found.
                return this;
            }
            else
            {           // The parameter is not at this HMINode.
                HMINode Node = null;
                HMINode Result = null;

                for (int i = 0; i < Nodes.Count; i++)
                {
                    Node = Nodes[i] as HMINode;
                    if (Node == null)
                    {
                        continue;
                    }
                    if ((Result = Node.FindHMI(strIdent)) != null)
                    {
                        return Result;
                    }
                }

                return null;
            }
        }

        /// 
        /// Find node corresponding to the parameter by its name.
        /// 
        /// name of the parameter.
        /// HMINode if found, else null.
        public HMINode Find(string strIdent)
        {
            // Matches on GetIdentName() instead of HMIIdentName, so this can return a different
            // node than FindHMI(string) for the same text.
            if (m_ParamStatus.GetIdentName() == strIdent)
            {           // Parameter found.
                return this;
            }
            else
            {           // The parameter is not at this HMINode.
                HMINode Node = null;
                HMINode Result = null;

                for (int i = 0; i < Nodes.Count; i++)
                {
                    Node = Nodes[i] as HMINode;
                    if (Node == null)
                    {
                        continue;
                    }
                    if ((Result = Node.Find(strIdent)) != null)
                    {
                        return Result;
                    }
                }

                return null;
            }
        }

        public override string ToString()
        {
            // Menu entries show their identifier. Every other node shows the parameter menu text,
            // whether or not it or its parent is hidden.
            if (m_ParamStatus.IsMenu)
            {
                return m_ParamStatus.HMIIdentName;
            }

            if (m_ParamStatus.IsHMIParamHide)
            {
                HMINode MyNode = Parent as HMINode;
                if (MyNode != null)
                {
                    if (!MyNode.m_ParamStatus.IsHMIParamHide)
                    {
                        return HMIData.BuildMyMenuText(m_ParamStatus);
                    }
                }
                else
                {
                    return HMIData.BuildMyMenuText(m_ParamStatus);
                }
            }

            return HMIData.BuildMyMenuText(m_ParamStatus);
        }

        public void SetParameters(
            string shortLabel,
            string unitLabel,
            string currentValue,
            string factoryValue,
            string address,
            bool isBooleanType)
        {
            m_ParamStatus.ShortLabel = shortLabel;
        }

        public void SetParameters(
            string shortLabel)
        {
            m_ParamStatus.ShortLabel = shortLabel;
        }

        public void SetHMIParam(
            string templateId,
            bool isHide,
            string identName,
            string ID,
            int treePos,
            int rank)
        {
            m_ParamStatus.HMIID = ID;
        }

        public void SetHMIParam(
            string ID)
        {
            // The single ID is stored both as the identifier name and as the HMI id, so lookups by
            // either one find this node.
            m_ParamStatus.IdentName = ID;
            m_ParamStatus.HMIID = ID;
        }

        public void SetHMIParam(
            string ID,
            string shortLabel,
            bool isMenu,
            bool isHidden)
        {
            // The ID is stored as both identifier name and HMI id. The label, menu flag and hidden
            // flag are all set at once.
            m_ParamStatus.IdentName = ID;
            m_ParamStatus.HMIID = ID;
            m_ParamStatus.ShortLabel = shortLabel;
            m_ParamStatus.IsMenu = isMenu;
            m_ParamStatus.Hide = isHidden;
        }

        /// <summary>Set the HMIParam member to Visible</summary>
        /// <param name="bRecursive">Make change recursive</param>

        public void SetVisibleAspect(bool bRecursive)
        {
            if (m_ParamStatus != null)
            {
                ChangeStatusParamNode(false, bRecursive);
            }
        }

        /// <summary>Set the HMIParam member to Invisible</summary>
        /// <param name="bRecursive">Make change recursive</param>

        public void SetInvisibleAspect(bool bRecursive)
        {
            if (m_ParamStatus != null)
            {
                // A forbidden parameter can only be hidden when it is the root. The root's own
                // flag is left unchanged by ChangeStatusParamNode, so in that case only its
                // children are hidden.
                if (m_ParamStatus.forbidden() == false
                    || Parent == null)
                {
                    ChangeStatusParamNode(true, bRecursive);
                }
            }
        }

        /// <summary>

        /// Change the status of the node.

        /// It can be recursive.

        /// </summary>

        /// <param name="bHide">Hide the node or change its status</param>

        /// <param name="bRecursive">Recursive behavior or not</param>

        private void ChangeStatusParamNode(bool bHide, bool bRecursive)
        {
            // The root node's hidden flag is never written; only nodes with a parent change state.
            if (Parent != null)
            {
                m_ParamStatus.IsHMIParamHide = bHide;
            }

            // Without bRecursive only this node changes. With it, every HMINode descendant gets
            // the same flag.
            if (bRecursive)
            {
                HMINode MyNode = null;

                // recursively up to the bottom
                for (int i = 0; i < Nodes.Count; i++)
                {
                    // refresh GUI

                    System.Windows.Forms.Application.DoEvents();
                    MyNode = Nodes[i] as HMINode;
                    if (MyNode != null)
                    {
                        MyNode.ChangeStatusParamNode(bHide, bRecursive);
                    }
                }
            }
        }

        private void ProcessNodeHandle(object status)
        {
            // Any argument that is not a NodeStatus is ignored and leaves every node unchanged.
            NodeStatus My_Status = status as NodeStatus;

            // cast to obj type

            if (My_Status != null)
            {
                bool bChangeStatus = My_Status.IsHidden;
                bool bIsRecursive = My_Status.IsRecursive;

                // The change is applied to the node carried in the status object, which need not
                // be this node.
                My_Status.node.ChangeStatusParamNode(bChangeStatus, bIsRecursive);
            }
        }

        // some properties
        public HMIData ParamStatusPty
        {
            get
            {
                return m_ParamStatus;
            }
            set
            {
                m_ParamStatus = value;
            }
        }

        public int GetTreePosition()
        {
            return m_ParamStatus.Position;
        }

        /// <summary>
        /// The shared flag belongs to the node and is copied by Clone.
        /// </summary>
        public bool IsShared()
        {
            return m_bShared;
        }

        public void SetShared(bool bShared)
        {
            m_bShared = bShared;
        }

        public bool CanBeShared(string strName)
        {
            return true;
        }
    }

    /// <summary>
    /// Carries the arguments for ProcessNodeHandle: the target node, whether to hide it, and
    /// whether to apply the change to its descendants.
    /// </summary>
    public class NodeStatus
    {
        public bool IsRecursive;
        public bool IsHidden;
        public HMINode node;
    }
}
