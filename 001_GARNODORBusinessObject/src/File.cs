/*
 * Holds either a file's metadata (id, name, update date) or its raw bytes, depending on the
 * constructor used. Inside this namespace, File resolves to this type ahead of System.IO.File.
 */
using DaldeZo.Library.Notify;
using System;
using GARNODOR.Entities;

namespace GARNODOR.BusinessObject
{
    public class File
    {
        public File()
        {
        }

        public File(int id, string name, DateTime? updatedDate)
        {
            Id = id; 
            Name = name;
            UpdatedDate = updatedDate;
        }

        public File(byte[] content)
        {
            Content = content;
        }

        public byte[] Content { get; set; }

        public int Id { get; set; } 

        public string Name { get; set; }

        public DateTime? UpdatedDate { get; set; }
    }
}
