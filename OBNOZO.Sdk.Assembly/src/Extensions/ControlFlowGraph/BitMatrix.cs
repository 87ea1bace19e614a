/*
 * Stores a grid of bits, X columns by Y rows, each row packed into bytes, with rows added one at a
 * time and set from lists of column numbers.
 */
using System;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph
{
    public class BitMatrix {
        public int X { get; internal set; }

        public int Y { get; internal set; } 
        private int _totalAllocatedY;
        private int _bytesPerRow;
        private int _resizeFactor = 50;
        internal byte[][] _storage;
        /// <summary>
        /// Bytes per row round X up to whole bytes, so an X of 10 gives 1, then 2. Fifty extra rows
        /// are allocated up front so AddRow seldom resizes.
        /// </summary>
        public BitMatrix (int x, int y)
        {
            Y = y;
            X = x;

            _bytesPerRow = x >> 3;
            if ((x % 8) != 0)
                _bytesPerRow++;

            _totalAllocatedY = y + _resizeFactor;
            _storage = new byte[_totalAllocatedY][];


            for (var i = 0; i < _storage.Length; i++)
            {
                _storage[i] =new byte[_bytesPerRow];
                System.Array.Clear(_storage[i], 0, _bytesPerRow);
            }
        }

        /// <summary>
        /// Column x lives in byte x&gt;&gt;3 at bit x%8, so an x of 10 reads bit 2 of byte 1.
        /// Setting clears the bit first, then sets it if value is true.
        /// </summary>
        public bool this[int x, int y]
        {
            get
            {
                var byteIndex = x >> 3;
                var bitMask = x % 8;
                return (_storage [y][byteIndex] & (1 << bitMask)) != 0;
            }
            set
            {
                var byteIndex = x >> 3;
                var bitMask = x % 8;
                _storage [y][byteIndex] = (byte)(_storage [y][byteIndex] & ~(1 << bitMask));
                if (value)
                    _storage [y][byteIndex] = (byte)(_storage [y][byteIndex] | (1 << bitMask));
            }
        }

        public int[] GetValuesByColumn(int x)
        {
            var result = new System.Collections.Generic.List<int>();
            for (var y = 0; y < Y; y++)
            {
                if (this[x, y])
                {
                    result.Add(y);
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// The columns set in row y, in ascending order.
        /// </summary>
        public int[] GetValuesByRow(int y)
        {
            var result = new System.Collections.Generic.List<int>();
            for (var x = 0; x < X; x++)
            {
                if (this[x, y])
                {
                    result.Add(x);
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// Y grows by one and the new last row is a fresh zeroed array. Storage grows by fifty rows
        /// only when Y passes the allocated count.
        /// </summary>
        public void AddRow()
        {
            Y++;
            AllocateSpace(Y);

            _storage[Y - 1] = new byte[_bytesPerRow];
            System.Array.Clear(_storage[Y - 1], 0, _bytesPerRow);
        }

        /// <summary>
        /// Marks 1-based column numbers in the last row, walking the array from its end, so [1, 3]
        /// sets columns 0 and 2. indexes must have at least one entry.
        /// </summary>
        public void SetValues(int[] indexes)
        {
            var i = indexes.Length;
            do
            {

                this[indexes[i - 1] - 1, Y - 1] = true;
                i--;
            } while (i > 0);
        }

        private void AllocateSpace(int requested)
        {
            if (requested <= _totalAllocatedY)
                return;

            _totalAllocatedY += _resizeFactor;

            Array.Resize(ref _storage, _totalAllocatedY);
        }
    }
}
