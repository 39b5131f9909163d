/*
 * Reads and writes consecutive bit fields inside an integer of type T, whose bits sit in the low
 * end of a 64-bit buffer. A cursor, _position, counts from the buffer's top bit and starts at T's
 * highest bit; each read or write takes the next length bits and moves past them. The cursor never
 * resets, so fields must be handled in layout order, once per instance.
 */
using System;

namespace Villain.Data.Types
{
    public sealed class BitFields<T>
    {
        /// <summary>
        /// Starts at zero, so the parameterless constructor suits building a value with Write.
        /// </summary>
        private ulong _value = 0;
        private int _position = 0;
        /// <summary>
        /// Bits below the cursor; once the cursor has passed a field, this is the shift that brings
        /// the field down to bit 0.
        /// </summary>
        private int _remainingLength => 64 - _position;

        public BitFields()
        {
            SetupInitialPosition(typeof(T));
        }

        public BitFields(T value)
        {
            // A signed value keeps its bits; the sign-extended bits above T's width are never read.
            _value = value is ulong unsignedValue ? unsignedValue : unchecked((ulong)Convert.ToInt64(value));
            SetupInitialPosition(typeof(T));
        }

        /// <summary>
        /// Skips the unused top bits so the cursor starts at T's highest bit, e.g. 56 for a byte,
        /// leaving 8 usable bits; non-integer types throw.
        /// </summary>
        private void SetupInitialPosition(Type type)
        {
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.SByte:
                case TypeCode.Byte:
                    _position = 56;
                    break;

                case TypeCode.Int16:
                case TypeCode.UInt16:
                    _position = 48;
                    break;

                case TypeCode.Int32:
                case TypeCode.UInt32:
                    _position = 32;
                    break;

                case TypeCode.Int64:
                case TypeCode.UInt64:
                    _position = 0;
                    break;

                default:
                    throw new ArgumentException("The supplied type is not supported");
            }
        }

        private ulong GetMask(int length)
        {
            // h will cover the bits above the field and l the bits below it; the complement of
            // both is the field itself.
            var h = ulong.MaxValue;
            ulong l = 0;

            // At position 0 no bits lie above the field; shifting by 64 would wrap to 0 and keep
            // h all ones, so h is set to zero instead.
            h = _position == 0 ? 0 : h << (64 - _position);

            // When the field ends at bit 0, nothing lies below it, and a 64-bit shift would wrap
            // to a shift of 0, so l stays 0.
            if (_position + length < 64)
            {
                l = ulong.MaxValue;
                l >>= _position + length;
            }

            // Example: position 56 and length 3 give h = top 56 bits and l = low 5 bits, so the
            // mask is 0xE0, a byte's top three bits.
            return ~(h | l);
        }

        // GET
        public bool ReadBoolean()
        {
            var mask = GetMask(1);
            // The cursor moves before the shift so _remainingLength counts the bits below the
            // field; for a byte 0xA0 the mask is 0x80, the shift 7, and the result true.
            _position++;
            return Convert.ToBoolean((_value & mask) >> _remainingLength);
        }

        public byte ReadByte(int length = 8)
        {
            var mask = GetMask(length);
            _position += length;
            // Convert.ToByte throws OverflowException if a length above 8 yields a value over 255.
            return Convert.ToByte((_value & mask) >> _remainingLength);
        }

        public sbyte ReadSByte(int length = 8)
        {
            var mask = GetMask(length);
            _position += length;
            // The bits are reinterpreted, not sign-extended: a 4-bit field of 1111 reads as 15,
            // not -1.
            return unchecked((sbyte)((_value & mask) >> _remainingLength));
        }

        public ushort ReadUInt16(int length = 16)
        {
            var mask = GetMask(length);
            _position += length;
            return Convert.ToUInt16((_value & mask) >> _remainingLength);
        }

        public short ReadInt16(int length = 16)
        {
            var mask = GetMask(length);
            _position += length;
            return unchecked((short)((_value & mask) >> _remainingLength));
        }

        public uint ReadUInt32(int length = 32)
        {
            var mask = GetMask(length);
            _position += length;
            return Convert.ToUInt32((_value & mask) >> _remainingLength);
        }

        public int ReadInt32(int length = 32)
        {
            var mask = GetMask(length);
            _position += length;
            return unchecked((int)((_value & mask) >> _remainingLength));
        }

        public ulong ReadUInt64(int length = 64)
        {
            var mask = GetMask(length);
            _position += length;
            return Convert.ToUInt64((_value & mask) >> _remainingLength);
        }

        public long ReadInt64(int length = 64)
        {
            var mask = GetMask(length);
            _position += length;
            return unchecked((long)((_value & mask) >> _remainingLength));
        }

        // WRITE
        public void Write<TWriteValue>(TWriteValue value)
        {
            int length = 0;
            switch (Type.GetTypeCode(value.GetType()))
            {
                case TypeCode.SByte:
                case TypeCode.Byte:
                    length = 8;
                    break;

                case TypeCode.Int16:
                case TypeCode.UInt16:
                    length = 16;
                    break;

                case TypeCode.Int32:
                case TypeCode.UInt32:
                    length = 32;
                    break;

                case TypeCode.Int64:
                case TypeCode.UInt64:
                    length = 64;
                    break;

                default:
                    throw new ArgumentException("The supplied value is not supported");
            }

            // The field width comes from the runtime type of value, not from T; writing a long
            // into a BitFields<byte> needs 64 bits and overruns the start position.
            // A negative value keeps only its low length bits, so it does not spill into the fields
            // before it.
            var data = (value is ulong unsignedValue ? unsignedValue : unchecked((ulong)Convert.ToInt64(value))) & (ulong.MaxValue >> (64 - length));
            // Moves the value up so its top bit lands at the cursor; writing byte 5 into a fresh
            // BitFields<ushort> shifts it by 8, giving 0x0500.
            data <<= _remainingLength - length;

            // Inverted, the mask keeps every bit outside the field, so the old field contents are
            // cleared before the new bits are ORed in.
            var mask = ~GetMask(length);

            _value &= mask;
            _value |= data;
            _position += length;
        }
    }
}
