/*
 * Records which item appears in each equipment slot of an avatar as a 16-bit value, plus the
 * upgrade levels of some worn pieces.
 */
using System;
using Villain.Data.Types;

namespace Fiesta.Game.Avatar
{
    public class Equipment
    {
        public UInt16 Head;
        public UInt16 Mouth;
        public UInt16 RightHand;
        public UInt16 Body;
        public UInt16 LeftHand;
        public UInt16 Pant;
        public UInt16 Boot;
        public UInt16 AccessoryBoot;
        public UInt16 AccessoryPant;
        public UInt16 AccessoryBody;
        public UInt16 AccessoryHead;
        public UInt16 PetRight;
        public UInt16 Eye;
        public UInt16 AccessoryLeftHand;
        public UInt16 AccessoryRightHand;
        public UInt16 AccessoryBack;
        public UInt16 CostumeEffect;
        public UInt16 AccessoryHip;
        public UInt16 PetLeft;
        public UInt16 AccessoryShield;

        /// <summary>
        /// Upgrade levels for the hands, body, leg and shoes, decoded from one packed uint by
        /// Upgrade.
        /// </summary>
        public Upgrade Upgrade;
        public Equipment()
        {
            
        }
    }
}
