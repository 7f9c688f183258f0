/*
 * Represents one damage found on a vehicle, with its position, side, kind, comment and photo, and
 * maps it to and from VehicleDamageEntity. Loading from an entity writes the fields directly, so
 * PhotoBase64 stays null until Photo is assigned through its setter. CreateEntity copies the
 * descriptive fields and the id. It stamps CreatedDate with the current UTC time on each call
 * rather than using any stored date.
 */
using GARNODOR.BusinessObject.Validation;
using GARNODOR.Entities;
using System;

namespace GARNODOR.BusinessObject
{
    public class VehicleDamage : BaseBusinessObject<VehicleDamageEntity>
    {
        private string comment;
        private int id;
        private DamageKind kind;
        private byte[] photo;
        private string photoBase64;
        private DamagePosition position;
        private DamageSide side;

        public VehicleDamage()
        {
            // Fields stay at their defaults; ValidationService is the only member set.
            ValidationService = new VehicleDamageValidation();
        }

        /// <summary>
        /// Assigns the fields directly, bypassing Set, so PhotoBase64 is not filled from the photo
        /// and no notifications fire.
        /// </summary>
        public VehicleDamage(VehicleDamageEntity entity) : base(entity)
        {
            ValidationService = new VehicleDamageValidation();
            position = entity.Position;
            side = entity.Side;
            kind = entity.Kind;
            comment = entity.Comment;
            photo = entity.Photo;
            id = entity.Id;
        }

        public string Comment
        {
            get { return comment; }
            set { Set(ref comment, value, nameof(Comment)); }
        }

        public int Id
        {
            get { return id; }
            set { Set(ref id, value, nameof(Id)); }
        }

        public DamageKind Kind
        {
            get { return kind; }
            set { Set(ref kind, value, nameof(Kind)); }
        }

        public byte[] Photo
        {
            get { return photo; }
            set
            {
                if (Set(ref photo, value, nameof(Photo)))
                {
                    // For example, a six-byte photo yields an eight-character Base64 string, and a
                    // null photo clears PhotoBase64.
                    PhotoBase64 = Photo == null ? null : Convert.ToBase64String(Photo);
                }
            }
        }

        /// <summary>
        /// Assigning this directly leaves Photo untouched, so the two values are kept in step only
        /// by the Photo setter.
        /// </summary>
        public string PhotoBase64
        {
            get { return photoBase64; }
            set { Set(ref photoBase64, value, nameof(PhotoBase64)); }
        }

        public DamagePosition Position
        {
            get { return position; }
            set { Set(ref position, value, nameof(Position)); }
        }

        public DamageSide Side
        {
            get { return side; }
            set { Set(ref side, value, nameof(Side)); }
        }

        /// <summary>
        /// Calling this twice gives two entities with different CreatedDate values; PhotoBase64 is
        /// not carried.
        /// </summary>
        public override VehicleDamageEntity CreateEntity()
        {
            return new VehicleDamageEntity()
            {
                Position = Position,
                Side = Side,
                Kind = Kind,
                Photo = Photo,
                Comment = Comment,
                CreatedDate = DateTime.UtcNow,
                Id = Id
            };
        }
    }
}
