/*
 * Holds an account ID and the list of avatars belonging to it, which is empty when constructed.
 */
using Fiesta.Game.Avatar;
using System.Collections.Generic;

namespace Fiesta.Players
{
    public class Account
    {
        public uint ID;

        public List<Avatar> Avatars = new List<Avatar>();

        public Account(uint id)
        {
            ID = id;
        }

        public void LoadAvatars()
        {

        }
    }
}
