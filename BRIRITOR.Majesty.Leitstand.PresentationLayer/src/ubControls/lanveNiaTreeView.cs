#region

using System;
using System.Windows.Forms;

#endregion

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
   /// <summary>
   /// Ein TreeView dient zur Darstellung hierarchisch organisierter Informationen. 
   /// Ein TreeView besteht aus mehreren TreeNodes, den Knoten. 
   /// <para>
   /// Dabei gibt es eine Besonderheit in diesem Control. Singleselect bzw. Singlecheck.
   /// </para>
   /// </summary>
   internal class lanveNiaTreeView : TreeView
   {
      #region Constructor

      /// <summary>
      /// Ein TreeView dient zur Darstellung hierarchisch organisierter Informationen. 
      /// Ein TreeView besteht aus mehreren TreeNodes, den Knoten. 
      /// <para>
      /// Dabei gibt es eine Besonderheit in diesem Control. Singleselect bzw. Singlecheck.
      /// </para>
      /// </summary>
      public lanveNiaTreeView()
      {
         AfterCheck += LanveNiaTreeView_AfterCheck;
      }

      #endregion

      #region Private classes

      /// <summary>
      /// Wenn ein Node angehakt wird, werden alle anderen Nodes der obersten Ebene abgehakt.
      /// </summary>
      private void LanveNiaTreeView_AfterCheck(Object xSendere, TreeViewEventArgs xE)
      {
         // Only a newly set check is handled. The unchecks in the loop below re-enter this handler
         // and return here, so there is no recursion.
         if (!xE.Node.Checked)
            return;
         // Only root nodes are cleared. Checked child nodes under other roots keep their state, so
         // single-check holds for the top level only.
         foreach (TreeNode tTreeNode in xE.Node.TreeView.Nodes)
            if (tTreeNode != xE.Node)
               tTreeNode.Checked = false;
      }
      #endregion

      #region Public Classes

      #region Features

      /// <summary>
      /// Uncheck All Nodes
      /// </summary>
      public void UncheckAllNodes()
      {
         // Like the handler above, this touches root nodes only. Child nodes keep their check
         // marks.
         foreach (TreeNode t in Nodes)
         {
            t.Checked = false;
         }
      }

      #endregion

      
      #endregion
   }
}
