/*
 * Builds, from one entry order (ubBoBetauf), a structure of related orders by walking the data in
 * DataStoreManager upward to parents and downward to children. AufloesungStart creates the root
 * ubBoStrukturBA, resolves parents first and then children. Each direction recurses, records
 * visited order numbers in its own static list so each number is expanded once, and stops past
 * depth 30. Links come from three sources: component rows in BetaufKoList (Betaufnrko to
 * Betaufnr), the Parentauf/Hautpaufnr fields, and Sammelbetriebsauftragsnummer. SetStufe2Childs
 * later numbers the levels through each child's StrukturItemConnected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager.StuecklistenAufloesung
{
    public class StuecklistenAufloesungBAConnected
    {
        /// <summary>
        /// Root node of the resolved structure, assigned by AufloesungStart; it gets the entry
        /// order's children and collects the entry order's parents in ParentBetaufs.
        /// </summary>
        public ubBoStrukturBA StrukturItem;
        /// <summary>
        /// Order numbers already given a level by SetStufe2Childs; shared by all instances and
        /// cleared only when a call starts at level 0.
        /// </summary>
        private static readonly List<long> BetriebsauftragAufloesungsListe = new List<long>();
        /// <summary>
        /// Order numbers whose children were already expanded; static, so every constructor call
        /// resets it for all instances.
        /// </summary>
        private static List<long> _HandledChildrenBetaufnr;
        private static List<long> _HandledParentBetaufnr;
        private ubBoBetauf _Einstiegsbetauf;
        /// <summary>
        /// Depth of the current downward path, raised before each recursive child call and lowered
        /// after it returns.
        /// </summary>
        private int _StufeChilds;
        /// <summary>
        /// Depth of the current upward path, raised before each recursive parent call and lowered
        /// only after that call returns true.
        /// </summary>
        private int _StufeParents;
        /// <summary>
        /// Counts hits on already handled orders (or a null BetaufKoList) across the downward walk;
        /// once it passes 30, such hits return (false, false) and end the walk.
        /// </summary>
        private int _StufeChildsHandledBetauf;

        /// <summary>
        /// Resets the static visited lists, so a new instance is needed before each resolution;
        /// otherwise numbers from a previous run would block expansion.
        /// </summary>
        public StuecklistenAufloesungBAConnected()
        {
            _HandledChildrenBetaufnr = new List<long>();
            _HandledParentBetaufnr = new List<long>();
        }

        /// <summary>
        /// Parents and children use separate visited lists, so the entry order is expanded once in
        /// each direction. Parent nodes are created but only their orders are kept in
        /// StrukturItem.ParentBetaufs.
        /// </summary>
        public void AufloesungStart(ubBoBetauf xEinstiegsBetriebsauftrag)
        {
            _Einstiegsbetauf = xEinstiegsBetriebsauftrag;

            StrukturItem = new ubBoStrukturBA(true)
            {
                BetaufItem = xEinstiegsBetriebsauftrag, ID = Guid.NewGuid(),
            };

            //Eltern in Stückliste suchen
            AufloesungParents(_Einstiegsbetauf, StrukturItem);

            //Kinder in Stückliste suchen
            AufloesungChilds(StrukturItem);
        }

        /// <summary>
        /// Assigns levels depth-first: each child of xParentStruktur gets xStufe + 1. Example: root
        /// called with 0, child A gets 1, A's child B gets 2. An order reached again through
        /// another path keeps the level of its first visit, which also ends cycles. This class
        /// itself never assigns StrukturItemConnected.
        /// </summary>
        public static void SetStufe2Childs(ubBoStrukturBA xParentStruktur, int xStufe)
        {
            // Level 0 marks a new numbering run, so earlier visited numbers are dropped.
            if (xStufe == 0)
            {
                BetriebsauftragAufloesungsListe.Clear();
            }

            foreach (ubBoBetauf node in xParentStruktur.ChildrenBetaufs)
            {
                if (!BetriebsauftragAufloesungsListe.Contains(node.Betaufnr))
                {
                    BetriebsauftragAufloesungsListe.Add(node.Betaufnr);
                    node.StrukturItemConnected.Stufe = xStufe + 1;
                    SetStufe2Childs(node.StrukturItemConnected, xStufe + 1);
                }
            }
        }

        /// <summary>
        /// Returns (true, true) when all sources of this node were walked, (false, true) when the
        /// order was already handled, which callers treat as go on, and (false, false) to abort,
        /// which every caller passes upward. Children come from component rows whose Betaufnrko is
        /// this order, orders pointing here via Parentauf or Hautpaufnr, and the collective order
        /// named in Sammelbetriebsauftragsnummer.
        /// </summary>
        private Tuple<bool, bool> AufloesungChilds(ubBoStrukturBA xRefParentStruktur)
        {
            // A null BetaufKoList is treated like an already handled order.
            if (DataStoreManager.BetaufKoList == null || _HandledChildrenBetaufnr.Contains(xRefParentStruktur.BetaufItem.Betaufnr))
            {
                // Example: the 31st such hit makes the counter 31 and returns (false, false)
                // instead of (false, true).
                _StufeChildsHandledBetauf++;

                if (_StufeChildsHandledBetauf > 30)
                {
                    return new Tuple<bool, bool>(false, false);
                }

                //Betriebsauftrag im Child wurde bereits bearbeitet ==> return im if
                return new Tuple<bool, bool>(false, true);
            }

            // Marking before the search means a cycle A to B to A stops at the second visit of A.
            _HandledChildrenBetaufnr.Add(xRefParentStruktur.BetaufItem.Betaufnr);

            //Alle Textkomponenten(Childs) des übergebenene BA (xRefParentBetaufnr) aus Staging
            var ChildBetaufkos = DataStoreManager.BetaufKoList.FindAll(xF => xF.Betaufnrko == xRefParentStruktur.BetaufItem.Betaufnr);

            //Wenn childern-Betaufnr gefunden wurde ==> ubBo erstellen
            if (ChildBetaufkos.Any())
            {
                // Each component row names a child through its Betaufnr; rows whose order is not
                // in BetaufList are skipped.
                foreach (var childBetaufnrBetaufko in ChildBetaufkos)
                {
                    //Ermitteln einer  Betriebsinformation aus Staging mit o.g. Betaufnr ==> "Child"
                    var childBetaufItem = DataStoreManager.BetaufList.FirstOrDefault(xF => xF.Betaufnr == childBetaufnrBetaufko.Betaufnr);
                    if (childBetaufItem != null)
                    {
                        //Neuen Betaufko-Eintrag in ubBo für strukturiertes Ausweisen der Betaufs erstellen
                        var child = new ubBoStrukturBA(true)
                        {
                            ID = Guid.NewGuid(), BetaufItem = childBetaufItem,
                        };

                        if (!child.ParentBetaufs.Exists(xF => xF.Betaufnr == xRefParentStruktur.BetaufItem.Betaufnr))
                        {
                            child.ParentBetaufs.Add(xRefParentStruktur.BetaufItem);
                        }

                        // Keeps the same child order from being listed twice when several rows or
                        // sources name it.
                        if (!xRefParentStruktur.ChildrenBetaufs.Exists(xF => xF.Betaufnr == childBetaufItem.Betaufnr))
                        {
                            xRefParentStruktur.ChildrenBetaufs.Add(childBetaufItem);
                        }

                        _StufeChilds++;

                        // _StufeChilds holds the depth of the current path. Beyond 30 levels the
                        // whole downward resolution stops.
                        if (_StufeChilds > 30)
                        {
                            return new Tuple<bool, bool>(false, false);
                        }

                        // The parent keeps only the child's ubBoBetauf; the new node is passed
                        // down here and collects that child's own children.
                        var tResult = AufloesungChilds(child);
                        _StufeChilds--;

                        // Only a full abort stops this loop; (false, true) from an already handled
                        // child moves on to the next row.
                        if (!tResult.Item1 && !tResult.Item2)
                        {
                            return new Tuple<bool, bool>(false, false);
                        }
                    }
                }
            }

            //Suchen nach Child über Parentauf oder "Hauptauftrag" Feld
            foreach (var childBetaufItem in DataStoreManager.BetaufList.FindAll(xF => xF.Parentauf == xRefParentStruktur.BetaufItem.Betaufnr || xF.Parentauf == 0 && xF.Hautpaufnr > 0 && xF.Hautpaufnr == xRefParentStruktur.BetaufItem.Betaufnr))
            {
                //Neuen Betaufko-Eintrag in ubBo für strukturiertes Ausweisen der Betaufs erstellen
                var child = new ubBoStrukturBA(true)
                {
                    ID = Guid.NewGuid(),
                    BetaufItem = childBetaufItem,
                };


                // Children here are orders whose Parentauf equals this order, or whose Parentauf
                // is 0 and whose positive Hautpaufnr equals it, since && binds tighter than || in
                // the filter above.
                if (!child.ParentBetaufs.Exists(xF => xF.Betaufnr == xRefParentStruktur.BetaufItem.Betaufnr))
                {
                    child.ParentBetaufs.Add(xRefParentStruktur.BetaufItem);
                }


                if (!xRefParentStruktur.ChildrenBetaufs.Exists(xF => xF.Betaufnr == childBetaufItem.Betaufnr))
                {
                    xRefParentStruktur.ChildrenBetaufs.Add(childBetaufItem);
                }

                _StufeChilds++;

                // Example: at depth 30 the increment gives 31, and the walk ends before recursing.
                if (_StufeChilds > 30)
                {
                    return new Tuple<bool, bool>(false, false);
                }

                var tResult = AufloesungChilds(child);
                _StufeChilds--;

                if (!tResult.Item1 && !tResult.Item2)
                {
                    return new Tuple<bool, bool>(false, false);
                }
            }

            //Suchen nach Sammelbetriebsaufträge untergeordneter Reihenfolgen
            if (xRefParentStruktur.BetaufItem.Sammelbetriebsauftragsnummer > 0 && xRefParentStruktur.BetaufItem.Sammelbetriebsauftragsnummer != xRefParentStruktur.BetaufItem.Betaufnr)
            {
                // When this order belongs to a collective order other than itself, that collective
                // order is resolved as its child; a collective order pointing to itself is skipped
                // here.
                foreach (var childBetaufItem in DataStoreManager.BetaufList.FindAll(xF => xF.Betaufnr == xRefParentStruktur.BetaufItem.Sammelbetriebsauftragsnummer))
                {
                    //Neuen Betaufko-Eintrag in ubBo für strukturiertes Ausweisen der Betaufs erstellen
                    var child = new ubBoStrukturBA(true)
                    {
                        ID = Guid.NewGuid(),
                        BetaufItem = childBetaufItem,
                    };

                    if (!child.ParentBetaufs.Exists(xF => xF.Betaufnr == xRefParentStruktur.BetaufItem.Betaufnr))
                    {
                        child.ParentBetaufs.Add(xRefParentStruktur.BetaufItem);
                    }

                    if (!xRefParentStruktur.ChildrenBetaufs.Exists(xF => xF.Betaufnr == childBetaufItem.Betaufnr))
                    {
                        xRefParentStruktur.ChildrenBetaufs.Add(childBetaufItem);
                    }

                    _StufeChilds++;

                    if (_StufeChilds > 30)
                    {
                        return new Tuple<bool, bool>(false, false);
                    }

                    var tResult = AufloesungChilds(child);
                    _StufeChilds--;

                    if (!tResult.Item1 && !tResult.Item2)
                    {
                        return new Tuple<bool, bool>(false, false);
                    }
                }
            }

            // Reached when all three sources were walked without an abort.
            return new Tuple<bool, bool>(true, true);
        }

        /// <summary>
        /// Returns false to abort the whole upward walk and true otherwise. Parents come from
        /// component rows where this order is the component (parent is Betaufnrko), from the
        /// Parentauf or Hautpaufnr field, and, for a collective order, from its member orders.
        /// </summary>
        private bool AufloesungParents(ubBoBetauf xRefBetauf, ubBoStrukturBA xRefChildStruktur)
        {
            if (DataStoreManager.BetaufKoList == null || _HandledParentBetaufnr.Contains(xRefBetauf.Betaufnr))
            {
                // Unlike AufloesungChilds, there is no counter for repeated hits here. An order
                // that was already handled returns true, so the calling loop goes on; a missing
                // BetaufKoList returns false, and the calling loop then stops.
                return DataStoreManager.BetaufKoList != null;
            }

            // Marking first stops cycles in the upward direction.
            _HandledParentBetaufnr.Add(xRefBetauf.Betaufnr);

            //Alle Textkomponenten(Childs) des übergebenene BA (xRefParentBetaufnr) aus Staging
            var parentBetaufkos = DataStoreManager.BetaufKoList.FindAll(xF => xF.Betaufnr == xRefBetauf.Betaufnr);

            //Wenn childern-Betaufnr gefunden wurde ==> ubBo erstellen
            if (parentBetaufkos.Any())
            {

                foreach (var parentBetaufnrBetaufko in parentBetaufkos)
                {
                    //Ermitteln einer  Betriebsinformation aus Staging mit o.g. Betaufnr ==> "Child"
                    var parentBetaufItem = DataStoreManager.BetaufList.FirstOrDefault(xF => xF.Betaufnr == parentBetaufnrBetaufko.Betaufnrko);
                    // Rows whose Betaufnrko has no order in BetaufList are skipped.
                    if (parentBetaufItem != null)
                    {
                        //Neuen Betaufko-Eintrag in ubBo für strukturiertes Ausweisen der Betaufs erstellen
                        var strukturParentItem = new ubBoStrukturBA(true)
                        {
                            ID = Guid.NewGuid(), BetaufItem = parentBetaufItem,
                        };

                        if (!strukturParentItem.ParentBetaufs.Exists(xF => xF.Betaufnr == strukturParentItem.BetaufItem.Betaufnr))
                        {
                            // The new parent node lists the current order as its child, so each
                            // upward node links back down.
                            strukturParentItem.ChildrenBetaufs.Add(xRefBetauf);
                        }

                        if (!xRefChildStruktur.ParentBetaufs.Exists(xF => xF.Betaufnr == parentBetaufItem.Betaufnr))
                        {
                            xRefChildStruktur.ParentBetaufs.Add(parentBetaufItem);
                        }

                        _StufeParents++;

                        // _StufeParents holds the depth of the current path. Beyond 30 levels the
                        // whole upward resolution stops.
                        if (_StufeParents > 30)
                        {
                            return false;
                        }

                        // A false from any ancestor ends this call at once, skipping the decrement
                        // below.
                        if (!AufloesungParents(parentBetaufItem, strukturParentItem))
                        {
                            return false;
                        }
                        _StufeParents--;
                    }
                }
            }

            //Suchen nach Child "Mitglaufenden BA" Feld
            var parentBetaufnr = xRefChildStruktur.BetaufItem.Parentauf;
            // Parentauf wins; Hautpaufnr is used only when Parentauf is 0. Example: Parentauf 0
            // and Hautpaufnr 500 looks up order 500. In every call in this class
            // xRefChildStruktur.BetaufItem is xRefBetauf.
            if (parentBetaufnr == 0 && xRefChildStruktur.BetaufItem.Hautpaufnr > 0)
            {
                parentBetaufnr = xRefChildStruktur.BetaufItem.Hautpaufnr;
            }

            foreach (var parentBetaufItem in DataStoreManager.BetaufList.FindAll(xF => xF.Betaufnr == parentBetaufnr))
            {
                //Neuen Betaufko-Eintrag in ubBo für strukturiertes Ausweisen der Betaufs erstellen
                var strukturParentItem = new ubBoStrukturBA(true)
                {
                    ID = Guid.NewGuid(), BetaufItem = parentBetaufItem,
                };

                // Adds the current order as the only known child of the new parent node, matching
                // the component-row branch.
                if (!strukturParentItem.ChildrenBetaufs.Exists(xF => xF.Betaufnr == xRefBetauf.Betaufnr))
                {
                    strukturParentItem.ChildrenBetaufs.Add(xRefBetauf);
                }

                if (!xRefChildStruktur.ParentBetaufs.Exists(xF => xF.Betaufnr == parentBetaufItem.Betaufnr))
                {
                    xRefChildStruktur.ParentBetaufs.Add(parentBetaufItem);
                }

                _StufeParents++;

                if (_StufeParents > 30)
                {
                    return false;
                }

                // Ends the upward walk when an ancestor aborts; otherwise the depth is lowered and
                // the next match is tried.
                if (!AufloesungParents(parentBetaufItem, strukturParentItem))
                {
                    return false;
                }
                _StufeParents--;
            }

            //Suchen nach Sammelbetriebsaufträge
            if (xRefBetauf.Sammelbetriebsauftragsnummer > 0 && xRefBetauf.Sammelbetriebsauftragsnummer == xRefBetauf.Betaufnr)
            {
                // Member orders of a collective order are treated as its parents, the reverse of
                // the downward walk, which goes from a member to its collective order.
                foreach (var parentBetaufItem in DataStoreManager.BetaufList.FindAll(xF => xF.Sammelbetriebsauftragsnummer == xRefBetauf.Betaufnr && xF.Betaufnr != xRefBetauf.Betaufnr))
                {
                    //Neuen Betaufko-Eintrag in ubBo für strukturiertes Ausweisen der Betaufs erstellen
                    var strukturParentItem = new ubBoStrukturBA(true)
                    {
                        ID = Guid.NewGuid(), BetaufItem = parentBetaufItem,
                    };

                    if (!strukturParentItem.ChildrenBetaufs.Exists(xF => xF.Betaufnr == xRefBetauf.Betaufnr))
                    {
                        strukturParentItem.ChildrenBetaufs.Add(xRefBetauf);
                    }

                    if (!xRefChildStruktur.ParentBetaufs.Exists(xF => xF.Betaufnr == parentBetaufItem.Betaufnr))
                    {
                        xRefChildStruktur.ParentBetaufs.Add(parentBetaufItem);
                    }

                    _StufeParents++;

                    if (_StufeParents > 30)
                    {
                        return false;
                    }

                    if (!AufloesungParents(parentBetaufItem, strukturParentItem))
                    {
                        return false;
                    }
                    _StufeParents--;
                }
            }

            // Reached when no branch aborted; callers then continue with their next parent.
            return true;
        }
    }
}
