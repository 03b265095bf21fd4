/*
 * Holds a model of the 0420411 report as a tree: ОКУД0420411 owns Отчетность and
 * СопроводительноеПисьмо, Отчетность owns a ДатаПредставления string and ПоказателиФинРез, which
 * owns its table. Every shown getter replaces a null field with an empty string or a new instance,
 * so reads through the tree never yield null.
 */
namespace Valdeto.Anketa.Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0
{
   #region ОКУД0420411 (id: 0420411_Отчетность)

   public class ОКУД0420411_Отчетность
   {
      public ОКУД0420411_Отчетность()
      {
      }

      string _ДатаПредставления = string.Empty;
      /// <summary>ДатаПредставления</summary>
      public string ДатаПредставления
      {
         // A null set is kept in the field, but reads then return an empty string.
         get => _ДатаПредставления ?? "";
         set => _ДатаПредставления = value;
      }

      ПоказателиФинРез _ПоказателиФинРез = new ПоказателиФинРез();
      /// <summary>ПоказателиФинРез</summary>
      public ПоказателиФинРез ПоказателиФинРез
      {
         // After null is assigned, each read builds a new ПоказателиФинРез that is not stored, so
         // edits made through it are lost.
         get => _ПоказателиФинРез ?? new ПоказателиФинРез();
         set => _ПоказателиФинРез = value;
      }
   }

   #endregion

   #region ОКУД0420411 (id: ПоказателиФинРез)

   public class ПоказателиФинРез
   {
      public ПоказателиФинРез()
      {
      }

      Таблица_ПоказателиФинРез _Таблица_ПоказателиФинРез = new Таблица_ПоказателиФинРез();
      /// <summary>Таблица_ПоказателиФинРез</summary>
      public Таблица_ПоказателиФинРез Таблица_ПоказателиФинРез
      {
         // The substitute table returned here is not stored either.
         get => _Таблица_ПоказателиФинРез ?? new Таблица_ПоказателиФинРез();
         set => _Таблица_ПоказателиФинРез = value;
      }
   }

   #endregion

   public class ОКУД0420411
   {
      /// <summary>
      /// Both document properties follow the same pattern: after a null assignment, each read
      /// returns a new, unsaved instance.
      /// </summary>
      ОКУД0420411_Отчетность _Отчетность = new ОКУД0420411_Отчетность();
      /// <summary>Тип документа: Отчетность</summary>
      public ОКУД0420411_Отчетность Отчетность { get => _Отчетность ?? new ОКУД0420411_Отчетность(); set => _Отчетность = value; }

      СопроводительноеПисьмо _СопроводительноеПисьмо = new СопроводительноеПисьмо();
      /// <summary>Тип документа: СопроводительноеПисьмо</summary>
      public СопроводительноеПисьмо СопроводительноеПисьмо { get => _СопроводительноеПисьмо ?? new СопроводительноеПисьмо(); set => _СопроводительноеПисьмо = value; }
   }
}
