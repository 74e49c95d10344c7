/*
 * Carries one question for display: its text, field type, whether it applies only to electric
 * vehicles, the answer, and retail and wholesale premium add-on amounts. Every property is a plain
 * field with no DatabaseField attribute and no StopPersistence check or dirty mark, and Id is
 * stored locally rather than mapped to a column.
 */
using System;

using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	// This object is not databased, it is for viewing only.

	[Serializable]
	[DatabaseTable("")]
	public sealed class DODealerzoneQuestion : DOBaseCustom
	{
		private Guid _id;
		private string _questionText;
		private bool _isElectricVehicleOnly;
		private QuestionResult _answer;
		private decimal _premiumAddOnAmountRetail;
		private decimal _premiumAddOnAmountWholesale;
		private FormFieldType _questionType;

		public DODealerzoneQuestion() : this(true)
		{
		}

		public DODealerzoneQuestion(bool init) : base(init)
		{
			Initialize(init);
		}

		public override Guid Id
		{
			get => _id;
			set => _id = value;
		}

		public string QuestionText
		{
			get => _questionText;
			set => _questionText = value;
		}

		public bool IsElectricVehicleOnly
		{
			get => _isElectricVehicleOnly;
			set => _isElectricVehicleOnly = value;
		}

		public QuestionResult Answer
		{
			get => _answer;
			set => _answer = value;
		}

		/// <summary>
		/// Retail and wholesale amounts are kept side by side; nothing in this class derives one
		/// from the other.
		/// </summary>
		public decimal PremiumAddOnAmountRetail
		{
			get => _premiumAddOnAmountRetail;
			set => _premiumAddOnAmountRetail = value;
		}

		public decimal PremiumAddOnAmountWholesale
		{
			get => _premiumAddOnAmountWholesale;
			set => _premiumAddOnAmountWholesale = value;
		}

		public FormFieldType QuestionType
		{
			get => _questionType;
			set => _questionType = value;
		}
	}
}
