/*
 * Holds undo and redo records for a list of graphic objects. Each Restore applies its change to
 * the list and returns the memento that reverses it, so the result of an undo is the matching redo
 * and the two can alternate. Insert and delete undo each other by index, an add is undone by
 * removing the last object, a move swaps a saved clone back in, and a reorder replays saved
 * positions. Every index refers to the list as it stood when recorded, so restores must run in the
 * reverse order of the changes.
 */
using System;

namespace DigiPrint3
{
    abstract class clsUdGoMementos : IMemento<clsGoArrayList>
    {
        protected clsUdGoMementos() { }
        public abstract IMemento<clsGoArrayList> Restore(clsGoArrayList target);
    }

    class clsGoInsMemento : clsUdGoMementos
    {
        private const String MODULE_NAME = "clsGoInsMemento";

        private int _nIndex = 0;

        public clsGoInsMemento(int nIndex)
        {
            Mellatec.Routines.oLog.Log("clsGoInsMemento::" + (new System.Diagnostics.StackFrame().GetMethod().Name) + "()");
            _nIndex = nIndex;
        }

        public override IMemento<clsGoArrayList> Restore(clsGoArrayList target)
        {
            Mellatec.Routines.oLog.Log("clsGoInsMemento::" + (new System.Diagnostics.StackFrame().GetMethod().Name) + "()");
            // The object at _nIndex is taken before removal so that the returned delete memento
            // can put this same instance back; the objects after it shift down by one.
            clsGoBase cGoRemoved = target[_nIndex];
            IMemento<clsGoArrayList> redo = new clsGoDelMemento(_nIndex, cGoRemoved);

            target.RemoveAt(_nIndex);

            return redo;
        }
    }

    class clsGoDelMemento : clsUdGoMementos
    {
        private const String MODULE_NAME = "clsGoDelMemento";

        private clsGoBase _cGoRemoved;
        private int _nIndex;

        public clsGoDelMemento(int nIndex, clsGoBase cGoRemoved)
        {
            Mellatec.Routines.oLog.Log("clsGoDelMemento::" + (new System.Diagnostics.StackFrame().GetMethod().Name) + "()");
            _nIndex = nIndex;
            _cGoRemoved = cGoRemoved;
        }

        public override IMemento<clsGoArrayList> Restore(clsGoArrayList target)
        {
            Mellatec.Routines.oLog.Log("clsGoDelMemento::" + (new System.Diagnostics.StackFrame().GetMethod().Name) + "()");
            IMemento<clsGoArrayList> redo = new clsGoInsMemento(_nIndex);

            // The same instance removed earlier goes back, not a copy, at its old index: index 2
            // in [A,B,D] with C gives [A,B,C,D].
            target.Insert(_nIndex, _cGoRemoved);

            return redo;
        }
    }

    class clsGoAddMemento : clsUdGoMementos
    {
        private const String MODULE_NAME = "clsGoAddMemento";

        public clsGoAddMemento()
        {
            Mellatec.Routines.oLog.Log("clsGoAddMemento::" + (new System.Diagnostics.StackFrame().GetMethod().Name) + "()");
        }

        public override IMemento<clsGoArrayList> Restore(clsGoArrayList target)
        {
            Mellatec.Routines.oLog.Log("clsGoAddMemento::" + (new System.Diagnostics.StackFrame().GetMethod().Name) + "()");
            // Assumes the added object is still last, and on an empty list target[-1] throws; the
            // redo deletion re-inserts it at that index, which is the end.
            int nIndex = target.Count - 1;
            IMemento<clsGoArrayList> redo = new clsGoDelMemento(nIndex, target[nIndex]);

            target.RemoveAt(target.Count - 1);

            return redo;
        }
    }

    class clsGoMoveMemnto : clsUdGoMementos
    {
        private const String MODULE_NAME = "clsGoMoveMemnto";

        private clsGoBase _cGoSave;
        private int _nIndex;

        public clsGoMoveMemnto(int nIndex, clsGoBase cGo)
        {
            Mellatec.Routines.oLog.Log("clsGoMoveMemnto::" + (new System.Diagnostics.StackFrame().GetMethod().Name) + "()");
            _nIndex = nIndex;
            // A clone, so that later edits to the live object do not change the saved state.
            _cGoSave = cGo.Clone();
        }

        public override IMemento<clsGoArrayList> Restore(clsGoArrayList target)
        {
            Mellatec.Routines.oLog.Log("clsGoMoveMemnto::" + (new System.Diagnostics.StackFrame().GetMethod().Name) + "()");
            int nRedoIndex = _nIndex;
            // The constructor clones the current object, so redo holds that object's state as it
            // was at this undo.
            IMemento<clsGoArrayList> redo = new clsGoMoveMemnto(nRedoIndex, target[nRedoIndex]);

            target[_nIndex] = _cGoSave;

            // make sure that it is not selected if had been
            _cGoSave.IsSelecting = false;
            _cGoSave.IsFirstSelecting = false;

            return redo;
        }
    }

    class clsGoOrderMemento : clsUdGoMementos
    {
        private const String MODULE_NAME = "clsGoOrderMemento";

        // Place i takes the object standing at index _anFrom[i], so a step that later swaps a saved
        // copy into the list (a move's undo) keeps that copy in its place.
        private int[] _anFrom;

        /// <summary>
        /// Keeps, by position, how the objects of cGos get back to the order aryOrder, so a
        /// change of their depth can be put back.
        /// </summary>
        public clsGoOrderMemento(clsGoBase[] aryOrder, clsGoArrayList cGos)
        {
            Mellatec.Routines.oLog.Log("clsGoOrderMemento::" + (new System.Diagnostics.StackFrame().GetMethod().Name) + "()");
            // Gives, for each object in the wanted order, its present index: with list [A,B,C] and
            // aryOrder [C,A,B] this is [2,0,1]. An object that is not in the list gives -1, which
            // Restore cannot index.
            _anFrom = Array.ConvertAll(aryOrder, cGo => cGos.IndexOf(cGo));
        }

        public override IMemento<clsGoArrayList> Restore(clsGoArrayList target)
        {
            Mellatec.Routines.oLog.Log("clsGoOrderMemento::" + (new System.Diagnostics.StackFrame().GetMethod().Name) + "()");
            // Snapshot taken first, since writing in place would read slots that have already been
            // overwritten.
            clsGoBase[] aryNow = target.ToArray();
            for (int i = 0; i < _anFrom.Length; i++)
            {
                target[i] = aryNow[_anFrom[i]];
            }

            // The returned memento maps back: built from the old order [A,B,C] against the new
            // list [C,A,B], it gets [1,2,0].
            return new clsGoOrderMemento(aryNow, target);
        }
    }
}
