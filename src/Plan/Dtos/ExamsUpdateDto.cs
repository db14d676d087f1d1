/*
 * Carries the editable fields of an existing exam. It matches the create input except that it has
 * no plan item id.
 */
using System;
using System.ComponentModel;
using QuaviNia.XTime;

namespace QuaviNia.XTime.MCN.Plan.Dtos
{
    [Serializable]
    public class ExamsUpdateDto
    {
        /// <summary>
        /// Title has no DisplayName attribute in either input, so any label read through
        /// ComponentModel falls back to the property name.
        /// </summary>
        public string Title { get; set; }
        [DisplayName("ExamsCode")]
        public string Code { get; set; }
        [DisplayName("ExamsICO")]
        public string ICO { get; set; }
        [DisplayName("ExamsThumb")]
        public string Thumb { get; set; }
        [DisplayName("ExamsSynopsis")]
        public string Synopsis { get; set; }
        [DisplayName("ExamsDescription")]
        public string Description { get; set; }
        [DisplayName("ExamsStatus")]
        public Enum.Status Status { get; set; }
        /// <summary>
        /// Defaults to 0 when the caller leaves it unset.
        /// </summary>
        [DisplayName("ExamsSort")]
        public int Sort { get; set; }
    }
}
