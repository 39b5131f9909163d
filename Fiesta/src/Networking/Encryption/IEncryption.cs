namespace Fiesta.Networking.Encryption
{
    /// <summary>
    ///     Describes a class which contains methods that are used to encrypt and decrypt packet streams
    /// </summary>
    public interface IEncryption
    {
        /// <summary>
        ///     Encrypts an array of bytes
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        byte[] Encrypt(byte[] data);

        /// <summary>
        ///     Encrypts an array of bytes
        /// </summary>
        /// <param name="data"></param>
        /// <param name="offset"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        byte[] Encrypt(byte[] data, int offset, int count);

        /// <summary>
        ///     Decrypts an array of bytes
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        byte[] Decrypt(byte[] data);

        /// <summary>
        ///     Decrypts an array of bytes
        /// </summary>
        /// <param name="data"></param>
        /// <param name="offset"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        byte[] Decrypt(byte[] data, int offset, int count);
    }
}
