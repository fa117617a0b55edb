using System;
using System.Collections.Generic;
using System.Reflection;
using Mellatec.Routines;

namespace DigiPrint3
{
   /// <summary>
   /// Undo and redo stacks of mementos on one target. Undo restores the newest memento and keeps
   /// the memento it returns for redo, and the other way round. The mementos recorded between
   /// BeginCompoundDo and EndCompoundDo are undone and redone as one step.
   /// </summary>
   public class clsUdUndoRedoHistory<T>
   {
      private const string MODULE_NAME = "clsUdUndoRedoHistory";

      private T _target;
      private Stack<IMemento<T>> _stkUndo = new Stack<IMemento<T>>();
      private Stack<IMemento<T>> _stkRedo = new Stack<IMemento<T>>();
      private clsUdCompoundMemento<T> _cCompound = null;

      public clsUdUndoRedoHistory(T target)
      {
         oLog.Log(string.Format("{0}::{1}()", MODULE_NAME, MethodBase.GetCurrentMethod().Name));

         _target = target;
      }

      public bool CanUndo
      {
         get { return _stkUndo.Count > 0; }
      }

      public bool CanRedo
      {
         get { return _stkRedo.Count > 0; }
      }

      /// <summary>
      /// Records a step; a new step drops what could be redone.
      /// </summary>
      public void Do(IMemento<T> m)
      {
         oLog.Log(string.Format("{0}::{1}()", MODULE_NAME, MethodBase.GetCurrentMethod().Name));

         if (_cCompound != null)
         {
            _cCompound.Add(m);
            return;
         }
         _stkUndo.Push(m);
         _stkRedo.Clear();
      }

      public void BeginCompoundDo()
      {
         oLog.Log(string.Format("{0}::{1}()", MODULE_NAME, MethodBase.GetCurrentMethod().Name));

         _cCompound = new clsUdCompoundMemento<T>();
      }

      /// <summary>
      /// Records the gathered steps as one; nothing when none was gathered.
      /// </summary>
      public void EndCompoundDo()
      {
         oLog.Log(string.Format("{0}::{1}()", MODULE_NAME, MethodBase.GetCurrentMethod().Name));

         clsUdCompoundMemento<T> cCompound = _cCompound;
         _cCompound = null;
         if (cCompound != null && cCompound.Size > 0)
         {
            Do(cCompound);
         }
      }

      public void Undo()
      {
         oLog.Log(string.Format("{0}::{1}()", MODULE_NAME, MethodBase.GetCurrentMethod().Name));

         if (_stkUndo.Count > 0)
         {
            _stkRedo.Push(_stkUndo.Pop().Restore(_target));
         }
      }

      public void Redo()
      {
         oLog.Log(string.Format("{0}::{1}()", MODULE_NAME, MethodBase.GetCurrentMethod().Name));

         if (_stkRedo.Count > 0)
         {
            _stkUndo.Push(_stkRedo.Pop().Restore(_target));
         }
      }
   }
}
