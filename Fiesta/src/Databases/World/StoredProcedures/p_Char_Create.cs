/*
 * Creates a character by calling the World database's p_Char_Create stored procedure from the
 * constructor. The new character number comes back through an output parameter and is exposed as
 * CharNo. Because construction does the database work, every new instance runs the procedure once.
 */
using System.Data.SqlClient;
using Villain.Data.Types;
using Villain.Databases;

namespace Fiesta.Databases.World.StoredProcedures
{
    public class p_Char_Create
    {
        public int CharNo;

        public p_Char_Create(int userNo, byte createWorld, byte adminLevel, byte slotNo, string id, byte race,
            byte pClass, byte gender, byte hairType, byte hairColor, byte faceShape)
        {
            var worldDb = DatabaseManager.Get<SQLServer>("World");

            // The name is cut to 20 characters before it is sent, so a longer name is stored
            // shortened rather than rejected.
            id = id.Truncate(20);

            var dbCommand = worldDb.StoredProcedure("p_Char_Create", new SqlParameter[]
            {
              new SqlParameter("@nUserNo", userNo),
              new SqlParameter("@nCreateWorld", createWorld),
              new SqlParameter("@nAdminLevel", adminLevel),
              new SqlParameter("@nSlotNo", slotNo),
              new SqlParameter("@sID", id),
              new SqlParameter("@nRace", race),
              new SqlParameter("@nClass", pClass),
              new SqlParameter("@nGender", gender),
              new SqlParameter("@nHairType", hairType),
              new SqlParameter("@nHairColor", hairColor),
              new SqlParameter("@nFaceShape", faceShape),
              new SqlParameter("@nCharNo", System.Data.SqlDbType.Int) { Direction = System.Data.ParameterDirection.Output }
            });
            // Execute and retrieve data
            dbCommand.ExecuteNonQuery();

            // Read only after ExecuteNonQuery, because output parameter values are set by that
            // call.
            dbCommand.TryParse("@nCharNo", out CharNo);
        }
    }
}
