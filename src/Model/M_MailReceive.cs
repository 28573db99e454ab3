/*
 * One MailReceive row, with the same five columns that B_MailReceive reads and writes.
 */
namespace ZoomLa.Model {
    using System;

    public class M_MailReceive {
        public int ID { get; set; }
        public string FromName { get; set; }
        public string Remail { get; set; }
        public int Type { get; set; }
        public DateTime CreateTime { get; set; }
    }
}
