/*
 * Groups several undo mementos so they restore as one step. Restore replays the children in
 * reverse order of addition and collects each child's returned inverse into a new compound, which
 * can be restored in turn to redo.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Mellatec.Routines;

namespace DigiPrint3
{
   [Serializable]
   public class clsUdCompoundMemento<T> : IMemento<T>
   {
      private const string MODULE_NAME = "clsUdCompoundMemento";

      /// <summary>
      /// Kept in the order the children were added; Restore walks it backwards.
      /// </summary>
      private List<IMemento<T>> _lstMementos = new List<IMemento<T>>();

      public void Add(IMemento<T> m)
      {
         oLog.Log(string.Format("{0}::{1}()", MODULE_NAME, MethodBase.GetCurrentMethod().Name));

         _lstMementos.Add(m);
      }

      public int Size
      {
         get
         {
            return _lstMementos.Count;
         }
      }

      public clsUdCompoundMemento<T> Restore(T target)
      {
         oLog.Log(string.Format("{0}::{1}()", MODULE_NAME, MethodBase.GetCurrentMethod().Name));

         clsUdCompoundMemento<T> cInverseCompoundMemento = new clsUdCompoundMemento<T>();

         // If A, B, C were added, C, B, A are restored. The inverse then holds their inverses in
         // that order, so restoring the inverse runs A's inverse first.
         for (int i = _lstMementos.Count - 1; i >= 0; --i)
         {
            cInverseCompoundMemento.Add(_lstMementos[i].Restore(target));
         }

         return cInverseCompoundMemento;
      }

      /// <summary>
      /// The interface form returns the same compound that the public Restore builds.
      /// </summary>
      IMemento<T> IMemento<T>.Restore(T target)
      {
         oLog.Log(string.Format("{0}::{1}()", MODULE_NAME, MethodBase.GetCurrentMethod().Name));

         return Restore(target);
      }
   }
}
