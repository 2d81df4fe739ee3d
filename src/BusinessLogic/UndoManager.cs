/*
 * Keeps a bounded, array-backed stack of session snapshots for undo on the layout page. Add
 * captures the current session through RibbonFile_V25.Save and pushes it; when the array fills,
 * RemoveFirst drops the oldest entry by shifting. RestoreLast rebuilds a session from the top
 * snapshot, applies its left design through RibbonPanel.Instance, marks the left ribbon dirty and
 * pops the entry. Each change to the count raises OnUndoCountChanged with the new count. One
 * shared instance is created on the first GetInstance call.
 */
using System;
using GreenRibbon2.BusinessLogic.SessionManagement;
using GreenRibbon2.DataAccess;

namespace GreenRibbon2.BusinessLogic
{
    /// <summary>
    /// This container class holds the session data for one "undo" action on the Layouting Page of
    /// the program.
    /// </summary>
    internal class UndoData : IDisposable
    {
        /// <summary>
        /// Dispose sets this to null, so the array slot no longer holds the snapshot.
        /// </summary>
        public RibbonFile_V25 Data { get; private set; }
        
        public UndoData(RibbonFile_V25 data)
        {
            this.Data = data;
        }

        public void Dispose()
        {
            this.Data = null;
        }
    }

    /// <summary>
    /// This class performs the undo and redo actions on the Layouting Page of the program.
    /// </summary>
    public class UndoManager
    {
        public delegate void UndoCountChangedHandler(int undoCount);
        public event UndoCountChangedHandler OnUndoCountChanged;
        private static UndoManager _myInstance;

        /// <summary>
        /// Read from the config once, when the instance is constructed. Reset reuses it.
        /// </summary>
        private int _maxEntries;
        /// <summary>
        /// Both the number of stored snapshots and the slot the next Add writes to.
        /// </summary>
        private int _currentIndex;
        private UndoData[] _undoData;

        /// <summary>
        /// Returns the number of possible undo operations currently stored
        /// in the undo stack.
        /// </summary>
        public int UndoItemsCount
        {
            get
            {
                return _currentIndex;
            }
        }

        private UndoManager()
        {
            _maxEntries = Config.Instance.MaxUndoItems;
            _undoData = new UndoData[_maxEntries];
        }

        public static UndoManager GetInstance()
        {
            if (_myInstance == null)
            {
                _myInstance = new UndoManager();
            }
            return _myInstance;
        }

        /// <summary>
        /// Adds the current session state to the undo stack
        /// </summary>
        public void Add()
        {
            RibbonFile_V25 session = new RibbonFile_V25();
            RibbonFile_V25 clone = session.Save();

            // With _maxEntries 3, three Adds fill slots 0 to 2 and the index reaches 3.
            // RemoveFirst then sets it back to 2 and shifts slots 1 and 2 down, so at most
            // _maxEntries - 1 snapshots are kept between calls.
            _undoData[_currentIndex] = new UndoData(clone);

            _currentIndex++;

            if (_currentIndex >= _undoData.Length)
            {
                RemoveFirst();
            }

            if (OnUndoCountChanged != null)
            {
                OnUndoCountChanged(_currentIndex);
            }
        }

        public void RemoveLast()
        {
            // Drops the top entry without restoring it, and never lets the count go below zero.
            // The slot keeps its reference until a later Add overwrites it.
            _currentIndex--;
            if (_currentIndex < 0) _currentIndex = 0;
            if (OnUndoCountChanged != null)
            {
                OnUndoCountChanged(_currentIndex);
            }
        }

        public void RestoreLast()
        {
            RibbonFile_V25 session = new RibbonFile_V25();
            // Callers need UndoItemsCount above zero; with a count of 0 this reads index -1 and
            // throws.
            session.Restore(_undoData[_currentIndex - 1].Data);

            // Only the left design is applied. Setting Design re-lays out and repaints the panel.
            RibbonPanel.Instance.Design = session.DesignLeft;
            RibbonPanel.LeftRibbon.IsDirty = true;

            _undoData[_currentIndex - 1].Dispose();

            _currentIndex--;
            if (_currentIndex < 0) _currentIndex = 0;
            if (OnUndoCountChanged != null)
            {
                OnUndoCountChanged(_currentIndex);
            }
        }

        public void Reset()
        {
            _currentIndex = 0;
            // Replaces the array instead of clearing it, so the old snapshots are dropped
            // together.
            _undoData = new UndoData[_maxEntries];

            if (OnUndoCountChanged != null)
            {
                OnUndoCountChanged(_currentIndex);
            }
        }

        private void RemoveFirst()
        {
            _currentIndex--;
            if (_currentIndex < 0) _currentIndex = 0;

            // Moves each entry down one slot. The last slot keeps a second reference to its
            // snapshot until the next Add overwrites it.
            for (int i = 0; i < _currentIndex; i++)
            {
                _undoData[i] = _undoData[i + 1];
            }
        }
    }
}
