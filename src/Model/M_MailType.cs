/*
 * One MailType row; B_MailType inserts TypeName and matches updates by ID.
 */
namespace ZoomLa.Model {
    public class M_MailType {
        public int ID { get; set; }
        public string TypeName { get; set; }
    }
}
