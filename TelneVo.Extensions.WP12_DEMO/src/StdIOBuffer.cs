using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using TelneVo.Library;

namespace TelneVo.Library {
	public class StdIOBufferEventArgs : EventArgs {
		public StdIOBufferType BufferType { get; private set; }
		public StdIOBufferEventArgs(StdIOBufferType bufferType) {
			BufferType = bufferType;
		}
	}

	public class StdIOBufferAddedEventArgs : StdIOBufferEventArgs {
		public string[] BufferData { get; private set; }
		public StdIOBufferAddedEventArgs(StdIOBufferType bufferType, string[] bufferData) : base(bufferType) {
			BufferData = bufferData;
		}
	}

	public class StdIOBuffer {

		#region Events
		public event EventHandler<StdIOBufferEventArgs> BufferCleared = null;
		public event EventHandler<StdIOBufferAddedEventArgs> BufferAdded = null;

		#endregion

		#region Properties
		// --> In
		public string[] In {
			get { return SelectElements(StdIOBufferType.In); }
			// Assigning appends a new element rather than replacing earlier input; null or empty
			// arrays are ignored and raise no event.
			set { pushElements(StdIOBufferType.In, value); }
		}

		// --> Out
		public string[] Out {
			get { return SelectElements(StdIOBufferType.Out); }
			set { pushElements(StdIOBufferType.Out, value); }
		}

		// --> Err
		public string[] Err {
			get { return SelectElements(StdIOBufferType.Err); }
			set { pushElements(StdIOBufferType.Err, value); }
		}
		#endregion

		#region Class
		private class BufferElement {
			// Properties
			public StdIOBufferType Type { get; private set; }
			public string[] Data { get; private set; }

			public BufferElement(StdIOBufferType type, string[] data) {
				Type = type;
				Data = data.DeepClone();
			}
		}
		#endregion

		#region Fields
		/// <summary>
		/// Only an initial capacity; the queue still grows past it.
		/// </summary>
		private Queue<BufferElement> m_Elements = new Queue<BufferElement>(32767);
		
		#endregion

		#region Methods
		// Clear
		public void Clear(StdIOBufferType types = StdIOBufferType.All) {
			// Kind of StdIOBufferType specified
			// --> clear all
			if (types == StdIOBufferType.All)
				m_Elements.Clear();
			else if (types != StdIOBufferType.None) {
				// Every element is dequeued exactly once, and the kept ones go back to the tail,
				// so after the full pass they remain in their original relative order.
				for (int i = m_Elements.Count; i > 0; i--) { // use count beforehand -> do not use while when using enqueue/dequeue to avoid a loop
					BufferElement element = m_Elements.Dequeue(); // dequeue outside of if, so that it will be removed from buffer
					// Because of HasFlag, an element is removed when its type is contained in
					// types, so combined flags clear several kinds in one pass.
					if (!types.HasFlag(element.Type))
						m_Elements.Enqueue(element); // enqueue element (that isn't the effected one)
				}
			}

			// Event
			ThreadTool.SafeInvoke(BufferCleared, this, new StdIOBufferEventArgs(types));
		}

		// --> Counts elements in buffer
		public int CountElements(StdIOBufferType types) {
			// Counts pushed batches, not lines, so it can differ from the length of
			// SelectElements.
			return selectElements(types).Count();
		}

		// --> Returns element at index
		public string ElementAt(StdIOBufferType types, int index, bool circularly) {
			if (circularly)
				return selectElements(types).ElementAtCircularly(index).Data.Join();
			// Index counts batches; the batch's lines are joined into one string.
			return selectElements(types).ElementAt(index).Data.Join();
		}

		// --> Selects elements of type
		public string[] SelectElements(StdIOBufferType types) {
			return selectElements(types).Select(_element => _element.Data).Flatten().ToArray(); // Converts to string[]
		}

		// Helpers
		// --> Selects elements
		private IEnumerable<BufferElement> selectElements(StdIOBufferType types) {
			return m_Elements.Where(_element => types.HasFlag(_element.Type)); // filter elements after their type
		}

		// --> Pushes string to elements
		private void pushElements(StdIOBufferType type, string[] data) {
			// check null or empty
			if (data.NullOrEmpty())
				return;

			// push
			m_Elements.Enqueue(new BufferElement(type, data));

			// Event
			ThreadTool.SafeInvoke(BufferAdded, this, new StdIOBufferAddedEventArgs(type, data));

		}
		#endregion
	}
}
