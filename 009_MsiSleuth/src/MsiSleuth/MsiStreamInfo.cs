/*
 * Describes one embedded stream of an opened package by holding its _Streams row. The row is
 * fetched by name once in the constructor and released by Dispose, and Size reads the stream's
 * length from it.
 */
namespace MsiSleuth
{
    using System;
    using System.ComponentModel;
    using MinoNex.Interop.Msi;

    internal class MsiStreamInfo : IDisposable
    {
        private string stream;
        private Database database;
        private Record record;

        public MsiStreamInfo(Database db, string stream)
        {
            this.stream = stream;
            this.database = db;

            using (View v = db.OpenView("SELECT * FROM `_Streams` WHERE `Name`=?"))
            {
                v.Execute(Record.FromValues(stream));
                // The fetched record outlives the view, which is disposed when this block ends.
                // Size reads from the record afterwards.
                this.record = v.Fetch();
            }
        }

        #region IDispose Members
        public void Dispose()
        {
            this.Dispose(true);
        }

        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (null != this.record)
                {
                    this.record.Dispose();
                    this.record = null;
                }
            }
        }
        #endregion

        [Browsable(true)]
        public string Name
        {
            get { return this.stream; }
        }

        [Browsable(true)]
        public int Size
        {
            // Field 2 of the SELECT result is taken as the stream's data column.
            get { return this.record.DataSize(2); }
        }
    }
}
