/*
 * Keeps one user's Id, UserName and PassWord. Load reads them from the first row of the UserInfo
 * table, and Save writes the name and password back to the row with the same Id, so Save should
 * act on an object that Load returned.
 */
using System;
using System.Data;
using Solvelio.DataAccessLayer;

namespace velveRex.Class
{
    public class UserInfo
    {
        public UserInfo()
        {
            Id = 0;
            PassWord = "";
            UserName = "";
        }

        public int Id
        {
            get;
            set;
        }
        public string PassWord
        {
            get;
            set;
        }
        public string UserName
        {
            get;
            set;
        }

        /// <summary>
        /// The one user kept in the UserInfo table, whose name and password open the program.
        /// </summary>
        public static UserInfo Load()
        {
            // Only the first row returned is used, and an empty table makes Rows[0] throw.
            DataRow row = new DbClass().ReadRowsDataTable("select * from UserInfo").Rows[0];
            return new UserInfo
            {
                Id = Convert.ToInt32(row["Id"]),
                UserName = row["UserName"].ToString(),
                PassWord = row["PassWord"].ToString()
            };
        }

        public void Save()
        {
            // If no row has this Id, nothing is updated.
            new DbClass().DataLayer1.ExecuteNonQuery("update UserInfo set UserName=@name, PassWord=@password where Id=@id",
                new DBParameter("@name", UserName), new DBParameter("@password", PassWord), new DBParameter("@id", Id));
        }
    }
}
