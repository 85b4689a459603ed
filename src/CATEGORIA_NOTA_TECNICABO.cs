/*
 * Maps the CATEGORIA_NOTA_TECNICA table to an ActiveRecord entity, a row that ties one
 * NOTA_TECNICABO to one CategoriaBO under its own integer key. The constructor builds both linked
 * entities from the transport object's links. The instance ToCATEGORIA_NOTA_TECNICA converts back,
 * and the static overload of the same name converts a whole array into a collection.
 */
using Castle.ActiveRecord;
using TransportObjects;

namespace DataAccess
{
    [ActiveRecord("CATEGORIA_NOTA_TECNICA")]
    public class CATEGORIA_NOTA_TECNICABO : ActiveRecordBase<CATEGORIA_NOTA_TECNICABO>
    {
        private int _idCategoria_NOTA_TECNICA = 0;
        private NOTA_TECNICABO _NOTA_TECNICA;
        private CategoriaBO _Categoria;

        public CATEGORIA_NOTA_TECNICABO()
        {
        }

        /// <summary>
        /// t must not be null. A null note or category on t leaves the matching link here at its
        /// null default.
        /// </summary>
        public CATEGORIA_NOTA_TECNICABO(CATEGORIA_NOTA_TECNICA t)
        {
            this.idCategoria_NOTA_TECNICA = t.idCategoria_NOTA_TECNICA;
            if (t.NOTA_TECNICA != null)
                NOTA_TECNICA = new NOTA_TECNICABO(t.NOTA_TECNICA);
            if (t.Categoria != null)
                Categoria = new CategoriaBO(t.Categoria);
        }

        [PrimaryKey]
        public int idCategoria_NOTA_TECNICA
        {
            get { return _idCategoria_NOTA_TECNICA; }
            set { _idCategoria_NOTA_TECNICA = value; }
        }

        /// <summary>
        /// The foreign key column ID_NOTA_TECNICA is separate from this type's own key,
        /// idCategoria_NOTA_TECNICA, and from the idCategoria column used by the category link
        /// below.
        /// </summary>
        [BelongsTo("ID_NOTA_TECNICA")]
        public NOTA_TECNICABO NOTA_TECNICA
        {
            get { return _NOTA_TECNICA; }
            set { _NOTA_TECNICA = value; }
        }

        [BelongsTo("idCategoria")]
        public CategoriaBO Categoria
        {
            get { return _Categoria; }
            set { _Categoria = value; }
        }

        /// <summary>
        /// Fills the key, the note and the category, each link only when present.
        /// </summary>
        public TransportObjects.CATEGORIA_NOTA_TECNICA ToCATEGORIA_NOTA_TECNICA()
        {
            TransportObjects.CATEGORIA_NOTA_TECNICA to = new TransportObjects.CATEGORIA_NOTA_TECNICA(); 
            to.idCategoria_NOTA_TECNICA = this.idCategoria_NOTA_TECNICA;
            if (this.NOTA_TECNICA != null)
                to.NOTA_TECNICA = this.NOTA_TECNICA.ToNOTA_TECNICA();
            if (this.Categoria != null)
                to.Categoria = this.Categoria.ToCategoria();
            return to;
        }

        /// <summary>
        /// Shares its name with the instance method but is static and takes an array. A null array
        /// gives an empty collection, and a null element throws when its conversion is called.
        /// </summary>
        public static TransportObjects.CATEGORIA_NOTA_TECNICACollection ToCATEGORIA_NOTA_TECNICA(CATEGORIA_NOTA_TECNICABO[] array)
        {
            TransportObjects.CATEGORIA_NOTA_TECNICACollection collection = new TransportObjects.CATEGORIA_NOTA_TECNICACollection();

            if (array != null)
            {
                foreach (CATEGORIA_NOTA_TECNICABO item in array)
                {
                    collection.Add(item.ToCATEGORIA_NOTA_TECNICA());
                }
            }
            return collection;
        }
    }
}
