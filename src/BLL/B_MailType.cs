/*
 * Lists, adds, renames and deletes rows of the MailType table, each through one SqlHelper call;
 * DelType here touches only MailType.
 */
namespace ZoomLa.BLL {
    using System.Data;
    using ZoomLa.Model;

    public class B_MailType {
        public DataTable Sel() {
            // Sorting by ID keeps the order the same across calls.
            return SqlHelper.Query("SELECT * FROM MailType ORDER BY ID");
        }
        public DataTable Sel(string where, string order) {
            // An empty or null order leaves out the ORDER BY clause.
            return SqlHelper.Query("SELECT * FROM MailType WHERE " + where + (string.IsNullOrEmpty(order) ? "" : " ORDER BY " + order));
        }
        public int insertType(M_MailType model) {
            return SqlHelper.Execute("INSERT INTO MailType (TypeName) VALUES (@p0)", model.TypeName);
        }
        public bool UpdateReceive(M_MailType model) {
            return SqlHelper.Execute("UPDATE MailType SET TypeName=@p0 WHERE ID=@p1", model.TypeName, model.ID) > 0;
        }
        public bool DelType(int id) {
            // Unlike B_MailReceive.DelType, gives false when no row matched.
            return SqlHelper.Execute("DELETE FROM MailType WHERE ID=@p0", id) > 0;
        }
    }
}
