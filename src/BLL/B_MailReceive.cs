/*
 * Reads, adds, edits and deletes rows of the MailReceive table, where each row's Type column
 * groups it under a type. Every method passes its SQL and values to SqlHelper, which opens a fresh
 * connection per call, so the methods share no state.
 */
namespace ZoomLa.BLL {
    using System;
    using System.Data;
    using ZoomLa.Model;

    public class B_MailReceive {
        public M_MailReceive SelReturnModel(int id) {
            DataTable dt = SqlHelper.Query("SELECT * FROM MailReceive WHERE ID=@p0", id);
            if (dt.Rows.Count == 0) {
                return null;
            }
            DataRow dr = dt.Rows[0];
            M_MailReceive model = new M_MailReceive();
            // A NULL in ID, Type or CreateTime makes Convert throw, while NULL text columns come
            // back as empty strings.
            model.ID = Convert.ToInt32(dr["ID"]);
            model.FromName = dr["FromName"].ToString();
            model.Remail = dr["Remail"].ToString();
            model.Type = Convert.ToInt32(dr["Type"]);
            model.CreateTime = Convert.ToDateTime(dr["CreateTime"]);
            return model;
        }
        public int insertEmail(M_MailReceive model) {
            // Returns the count of inserted rows; ID is not written, nor set on model.
            return SqlHelper.Execute("INSERT INTO MailReceive (FromName, Remail, Type, CreateTime) VALUES (@p0, @p1, @p2, @p3)", model.FromName, model.Remail, model.Type, model.CreateTime);
        }
        public bool UpdateReceive(M_MailReceive model) {
            // False when no row has model.ID.
            return SqlHelper.Execute("UPDATE MailReceive SET FromName=@p0, Remail=@p1, Type=@p2, CreateTime=@p3 WHERE ID=@p4", model.FromName, model.Remail, model.Type, model.CreateTime, model.ID) > 0;
        }
        //field 为列名，value 为该列的值
        public DataTable SelByField(string field, string value) {
            return SqlHelper.Query("SELECT * FROM MailReceive WHERE " + field + "=@p0", value);
        }
        //删除该类别下的全部邮箱，类别下没有邮箱也返回 true
        public bool DelType(int type) {
            return SqlHelper.Execute("DELETE FROM MailReceive WHERE Type=@p0", type) >= 0;
        }
    }
}
