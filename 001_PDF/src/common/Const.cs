/*
 * Serves fixed Chinese report text, keyed by a finger index and optionally by an FType value and a
 * child or adult flag. Each method builds a new list on every call and fills it from nested switch
 * statements. Only finger indexes 0 and 5 have any text, so every other index returns an empty
 * list rather than null. The methods share no state and can be called in any order. Desc gives the
 * general description. TypeDesc gives the trait text for a single FType. The two TypeSuggestion
 * overloads give advice: one tailored to the FType, the other common to all types.
 */
using System;
using System.Collections.Generic;

namespace PDF.common
{
	/// <summary>
	/// Holds only static methods and no fields, so callers never need an instance.
	/// </summary>
	public class Const
	{
		/// <summary>
		/// Returns the general description for an index. Indexes 0 and 5 each give three strings,
		/// and any other index gives an empty list.
		/// </summary>
		public static List<String> Desc(int fingerIndex)
		{
			// The list is created fresh on every call, so a caller can add or remove entries
			// without changing what later calls return.
			List<String> list = new List<String>();
			// Only 0 and 5 are matched. For example, Desc(3) falls through to default and returns
			// the empty list created above.
			switch (fingerIndex) {
			case 0:
				list.Add("与人交流及相处的模式与能力:包括人际关系中的积极度，互动方式，觉察他人情绪、动机及感觉的能力，对他人情绪反应模式等方面智能");
				list.Add("对外开拓新事物、新业务的模式与能力:包括执行效率、目标掌握及主导能力等方面智能");
				list.Add("此智能高的人，比较善解人意，且处事圆滑");
				break;
			case 5:
				list.Add("自我管理能力:包括自我约束力、自我反省力、承压能力和内在执行力等");
				list.Add("内在觉察力:包括觉察各种感受的能力、评估自己思想的能力、评估自己行为的能力、对自我全面分析了解的能力");
				list.Add("内省智能高的人，自尊心强和自我向上的欲望强、自我解决问题能力高，而且做起事来相对深思熟虑");
				break;
			default:
				break;
			}
			return list;
		}


		/// <summary>
		/// Dispatches first on the finger index and then on the FType value. Any other index skips
		/// both switch statements and returns an empty list. Each string holds a heading, a colon,
		/// and then the body text, so a caller can split on the first colon to get the heading.
		/// </summary>
		public static List<String> TypeDesc(int fingerIndex, FType type)
		{
			List<String> list = new List<String>();
			// Index 0 adds exactly five strings for every FType case listed below.
			if (fingerIndex == 0) {
				switch (type) {
				// Stacked case labels make DL and CPW return identical text; SW with CW and SA
				// with TA are paired the same way further down.
				case FType.DL:
				case FType.CPW:
					list.Add("人际互动模式与能力:人际关系良好，与人互动积极主动，容易广交朋友，适应力强");
					list.Add("开创新局的模式与能力:擅长沟通、谈判及说服别人，对事物的整合力佳，能够嫁接利用多种资源");
					list.Add("目标掌握的模式:以目标导向为主，只要设下目标就会去开创，但有时会有两个或以上的目标");
					list.Add("对他人情绪, 动机和感觉的敏锐度及反应方式:对别人的情绪，感觉及意愿的敏锐度高；喜欢协调及附和别人。懂得见机行事，人际沟通上的进退拿捏很好，不会给人压力");
					list.Add("外在的执行力:外在的执行力取决于自己的决心、目标及兴趣");
					break;

				case FType.SW:
				case FType.CW:
					list.Add("人际互动模式与能力:在经营人际关系方面，属于极佳的类型，会积极主动去认识他人，且具目标性。非常重视形象，有爱面子和不认输的一面");
					list.Add("开创新局的模式与能力:开创力强，主动积极，具有竞争性");
					list.Add("目标掌握的模式:目标导向，可以很有效的掌握目标。一旦目标明确，可以做到使命必达。讲求效率，主观意识强，要求程序合理及有逻辑，易让人有压迫感");
					list.Add("对他人情绪, 动机和感觉的敏锐度及反应方式:严谨、想赢、坚持原则的做法有时会给人压力");
					list.Add("外在的执行力:不易被说服，除非能拿出有利的证据。一旦认同，则乐意跟随，且有很高的执行力。对佩服的对象展现出强烈的忠诚度");
					break;

				case FType.PW:
					list.Add("人际互动模式与能力:在经营人际关系方面属极佳的类型，会积极主动去认识他人，但具目标性。非常细心多虑，运筹帷幄");
					list.Add("开创新局的模式与能力:开创力强，主动积极，具有竞争性");
					list.Add("目标掌握的模式:目标导向，可以很有效的掌握目标。一旦目标明确，可以做到使命必达。讲求效率，主观意识强，要求程序合理及有逻辑，易让人有压迫感");
					list.Add("对他人情绪, 动机和感觉的敏锐度及反应方式:严谨、想赢、坚持原则的做法有时会给人压力");
					list.Add("外在的执行力:不易被说服，除非能拿出有利的证据。一旦认同，则乐意跟随，且有很高的执行力。此外，更容易被启发的方式引导，会有非常独立自主的表现");
					break;

				case FType.UL:
					list.Add("人际互动模式与能力:不太会主动去认识陌生人，但与人互动，属于平易近人型，懂得站在对方角度思考，甚至有时会影响到执行力。喜欢团体活动多于个人性质的活动");
					list.Add("开创新局的模式与能力:外在开创力，视兴趣和使命感而定，如果是兴趣或使命感所在，则比较积极主动，反之，则相对被动");
					list.Add("目标掌握的模式:过程导向型，更注重过程里的感觉，而非直接结果。有时候，压力过大会选择逃避。但，只要给予使命感，找到价值所在，则会创造无限可能");
					list.Add("对他人情绪, 动机和感觉的敏锐度及反应方式:同理心强，不喜欢冲突，爱好和平。属比较敏感的人，能很好觉察到他人情绪，动机及感觉");
					list.Add("外在的执行力:因比较感性，重人情，有时会因人际的关系而无法达成目标。如果氛围好，外在执行力会提升");
					break;

				case FType.RL:
					list.Add("人际互动模式与能力:人际开创时重感觉，非目标型， 乐于与人相处。在人际关系中，不喜欢勉强别人，交朋友属被动型。爱好和平，也会较敏感。喜欢团队性质的活动，但也有独行侠的时刻");
					list.Add("开创新局的模式与能力:眼光独到，有另类特质，有时会让人感觉难伺候，有桀骜不驯的一面。喜欢不走寻常路，有时会给人意想不到的看法");
					list.Add("目标掌握的模式:遇到困难和压力，容易选择逃避。但，只要给予使命感，找到价值所在，则会创造无限可能");
					list.Add("对他人情绪, 动机和感觉的敏锐度及反应方式:同理心强，不喜欢冲突，爱好和平。属比较敏感的人，能很好的注意到他人情绪，动机及感觉");
					list.Add("外在的执行力:因比较感性，重人情，有时会因人际的关系而无法达成目标。如果氛围好，外在执行力会提升");
					break;

				case FType.PE:
					list.Add("人际互动模式与能力:外交手腕非常卓越，天生的魅力型人际高手");
					list.Add("开创新局的模式与能力:常不满现状，会积极寻求突破，勇于接受挑战");
					list.Add("目标掌握的模式:深具远见，对目标的掌握非常好");
					list.Add("对他人情绪, 动机和感觉的敏锐度及反应方式:极具洞察力");
					list.Add("外在的执行力:天生具有领袖特质，容易用理念让大家信服,如果再加上适当的栽培,不难有杰出的表现");
					break;

				case FType.SA:
				case FType.TA:
					list.Add("人际互动模式与能力:喜欢简单直接的人际关系，为人乐观随和。人际开创力与后天栽培有很大关系，不属于主动型，易受感动。比较乖巧随和，单纯质朴，朋友或许不多但感情好");
					list.Add("开创新局的模式与能力:属于稳扎稳打型，较注重程序和示范，寻找规律性。比较脚踏实地，不喜欢冒险和改变");
					list.Add("目标掌握的模式:注重达成目标中的每一步骤，踏实， 稳定中求发展，会坚守方向及原则");
					list.Add("对他人情绪、动机和感觉的敏锐度及反应方式 :易受感动，较拙于表达");
					list.Add("外在的执行力:做事有板有眼，喜欢依明确的指示照做，有时需督促及嘱咐，有良好的团队工作精神");
					break;

				case FType.LW:
					list.Add("人际互动模式与能力:对他人要求很高，与人交往时会有很强的选择性，有时想认识人，但不一定行动，其实是经营人际关系方面的好手，具有目标性，比较重形象、追求完美");
					list.Add("开创新局的模式与能力:常不满现状，有追求更高发展的倾向");
					list.Add("目标掌握的模式:对目标的掌握非常好，总想事事尽善尽美");
					list.Add("对他人情绪, 动机和感觉的敏锐度及反应方式:高敏锐度和觉察力，自我意识较强，易给人压力");
					list.Add("外在的执行力:思考严谨、缜密，但执行须加强");
					break;

				case FType.RTA:
					list.Add("人际互动模式与能力:喜欢简单直接的人际关系，为人乐观随和。人际开创力与后天栽培有很大关系，不属于主动型，易受感动。比较乖巧随和，单纯质朴，朋友或许不多但感情好");
					list.Add("开创新局的模式与能力:较注重程序和示范，寻找规律性同时会有一定的创意性，比较踏实，但比“兄弟”帐篷弧会更愿意去冒险和改变");
					list.Add("目标掌握的模式:注重达成目标中的每一步骤，踏实，稳定中求发展，会坚守自己的方向及原则");
					list.Add("对他人情绪, 动机和感觉的敏锐度及反应方式:比较直来直去，有时会给人压力。易受感动，较拙于表达");
					list.Add("外在的执行力:做事有板有眼但不乏创意，喜欢依明确的指示照做，有时需督促及嘱咐，有良好的团队工作精神");
					break;

				case FType.RPE:
					list.Add("人际互动模式与能力:外交手腕非常卓越，天生的魅力型人际高手");
					list.Add("开创新局的模式与能力:常不满现状，会积极寻求突破，勇于接受挑战");
					list.Add("目标掌握的模式:深具远见，对目标的掌握非常好");
					list.Add("对他人情绪, 动机和感觉的敏锐度及反应方式:较孔雀眼而言，洞察力更为敏锐，而且也更富有批判精神一些，目前关于反向孔雀眼更多特性的研究，还在进行中");
					list.Add("外在的执行力:天生具有领袖特质，容易用理念让大家信服,如果再加上适当的栽培,不难有杰出的表现");
					break;

				// Any FType value without a case label above leaves the list empty.
				default:
					break;
				}
			} else if (fingerIndex == 5) {
				switch (type) {
				case FType.DL:
				case FType.CPW:
					list.Add("自我管理能力:拥有多元的自我管理方式，善于资源整合，喜欢团队合作，且在管理上懂得充分授权");
					list.Add("自我反省的能力:善于自我反省，拥有自我实现动机");
					list.Add("承压能力:不害怕挑战,会从不同的角度思考问题，但有时会犹豫不决。所能承受的压力，要看对事物的喜好程度");
					list.Add("内在执行力:对任何事物都展现出高度的好奇心，会因兴趣广泛,而影响执行力。有时也会因顾虑太多而产生两头不到岸的结果,对事物的喜好程度也会影响执行力");
					break;

				case FType.SW:
				case FType.CW:
					list.Add("自我管理能力:拥有良好的自我管理能力，非常善于分析和计划，重视事物的进程。需要证据和合理的说服才能进行有效的沟通，对认同的人或事展现非常强烈的忠诚度");
					list.Add("自我反省的能力:主观意识强，自我要求高。对别人也会要求严格，易给人固执的印象");
					list.Add("承压能力:勇于承担，面对压力时，会找根源和解决方法");
					list.Add("内在执行力:内在执行力强，讲效率，一旦有明确的目标就会全力以赴，遇到困难不会轻易放弃。为达成既定目标，会运用不同的处事方式。就事论事, 很少有商讨的余地, 所以旁人常有很大的压力");
					break;

				case FType.PW:
					list.Add("自我反省的能力:自我要求高,同时也要求别人和自己一样。比较细心，顾虑的层面多");
					list.Add("自我管理能力:拥有良好的自我管理能力，非常善于分析和计划，重视事物的进程及其精细度，非常注重对每一个阶段的掌控。需要证据和合理的说服才能进行有效的沟通，对认同的人或事展现非常强烈的忠诚度");
					list.Add("承压能力:勇于承压，面对压力时，会找根源和解决方法");
					list.Add("内在执行力:内在执行力强，讲效率，一旦有明确的目标就会全力以赴，遇到困难不会轻易放弃。为达成既定目标，会运用不同的处事方式。就事论事, 很少有商讨的余地, 所以旁人常有很大的压力");
					break;

				case FType.UL:
					list.Add("自我反省的能力:同理心强，容易察觉到别人的优点和缺点");
					list.Add("自我管理能力:属人性化的管理,重视自己及别人的感受。注重礼节, 喜欢受人尊重，也愿意尊重别人。喜欢团队活动。处事温和,不喜冲突, 不具主导性或压迫性");
					list.Add("承压能力:所能承受的压力要看被给予的赞美与支持、处事的喜悦感和意义，以及周围人的认同感");
					list.Add("内在执行力:如果能给予持续的赞美与支持,内在的执行力可以表现得很好");
					break;

				case FType.RL:
					list.Add("自我反省的能力:自尊心强，有自我实现动机，喜欢追根究底，容易觉察别人的优点和缺点");
					list.Add("自我管理能力:属人性化的管理,重视自己及别人的感受。注重礼节, 喜欢受人尊重，也愿意尊重别人。擅长逆向思考，与众不同的思维方式展现出独特的管理方式");
					list.Add("承压能力:所能承受的压力及执行力来自本身的认同感和使命感");
					list.Add("内在执行力:如果能给予持续的赞美与支持，内在执行力可以表现得很好");
					break;

				case FType.PE:
					list.Add("自我反省的能力:擅长反省，深具远见");
					list.Add("自我管理能力:拥有极佳的自我管理能力，属于理性兼感性的魅力管理方式, 深得旁人的赞赏和认同");
					list.Add("承压能力:承压力非常强，懂得把压力化成推动力");
					list.Add("内在执行力:目标掌握度极强，内在执行能力出众");
					break;

				case FType.SA:
				case FType.TA:
					list.Add("自我反省的能力:后天的训练和所形成的价值观会对自我反省和管理模式造成很大的影响");
					list.Add("自我管理能力:整体上属于比较保守、谨慎、重效率且循规蹈矩的类型。脚踏实地,一步一脚印,倾向于遵守规则与程序");
					list.Add("承压能力:能够承受相当大的压力，但变通性不强");
					list.Add("内在执行力:海绵式的吸收被灌输的知识，根据所给予的指示,只要认为应该就会努力达成，但需要较多的监督与辅导。内在的执行力也与后天培养有很大关系");
					break;

				case FType.LW:
					list.Add("自我反省的能力:自省能力强，深具远见，但有时会过于敏感");
					list.Add("自我管理能力:拥有极佳的自我管理能力，属于情理兼备的管理方式, 对完美的追求易给人压力");
					list.Add("承压能力:承压力非常强，懂得转换压力");
					list.Add("内在执行力:目标掌握度强，但执行能力须加强");
					break;

				// RTA repeats most of the SA/TA text at this index but has its own wording in the
				// second and third entries, so it is kept as a separate case.
				case FType.RTA:
					list.Add("自我反省的能力:后天的训练和所形成的价值观会对自我反省和管理模式造成很大的影响");
					list.Add("自我管理能力:整体上属于比较保守、谨慎、重效率且循规蹈矩的类型，但能够逆向思考，有时也不乏另类之举。脚踏实地,一步一脚印,倾向于遵守规则与程序");
					list.Add("承压能力:能够承受相当大的压力，且有变通性则");
					list.Add("内在执行力:海绵式的吸收被灌输的知识，根据所给予的指示,只要认为应该就会努力达成，但需要较多的监督与辅导。内在的执行力也与后天培养有很大关系");
					break;

				case FType.RPE:
					list.Add("自我反省的能力:擅长反省，洞察力极其敏锐，深具远见");
					list.Add("自我管理能力:拥有极佳的自我管理能力，属于理性兼感性的魅力管理方式, 深得旁人的赞赏和认同");
					list.Add("承压能力:承压力非常强，擅长逆向思考，懂得把压力化成推动力");
					list.Add("内在执行力:目标掌握度极强，有创意，内在执行能力出众");
					break;

				// Unmatched FType values give an empty list, the same as an unknown index does.
				default:
					break;
				}

			}
			return list;
		}


		/// <summary>
		/// Adds a third key: isChild picks parenting advice when true and self-improvement advice
		/// for an adult when false. The number of strings varies between two and five depending on
		/// the index, the type and the flag. For example, TypeSuggestion(5, FType.SW, false)
		/// matches the SW/CW case and takes the else branch, returning three strings.
		/// </summary>
		public static List<String> TypeSuggestion(int fingerIndex, FType type, Boolean isChild)
		{
			List<String> list = new List<String>();
			// The index 0 switch has no RPE label, so RPE reaches default here and the result is
			// empty.
			if (fingerIndex == 0) {
				switch (type) {
				case FType.DL:
				case FType.CPW:
					// Each type case has the same two-way split. The child branch and the adult
					// branch are filled independently and often differ in length. For DL and CPW,
					// for instance, the child branch gives four strings and the adult branch gives
					// two.
					if (isChild) {
						list.Add("让孩子有更大的选择空间，学习如何做选择、安排事情及分配时间");
						list.Add("对这种爱好广泛的孩子，小时候，要尽可能让其接触多彩世界，可以为其长大后做决定提供参考");
						list.Add("让孩子学会高效选择的能力。例:给其规定做决定的最后期限");
						list.Add("培养孩子独立自主的性格及责任感");
					} else {
						list.Add("训练自己设下目标再加以完成的能力，可以从下一个目标开始执行。例:设下目标后，给自己规定完成时限，督促自己尽快完成，以免分心");
						list.Add("让目标更具体化，更集中，使精力和时间不会消耗在广泛的兴趣上。例:设定目标时，将目标尽可能数据化，能够测量。可将目标分为长、中、短期，逐步实现");
					}
					break;
				case FType.SW:
				case FType.CW:
					if (isChild) {
						list.Add("让孩子学会自主选择，培养独立的性格及责任感。如给孩子选择权，A或B，让他自主选择，而非劝劝包办");
						list.Add("培养设下目标，努力达成的能力。如组织团队一起完成一件事情。例:让孩子自己筹备生日会，引导他多聆听别人带的意见");
					} else {
						list.Add("学习放松倾听别人说话，可以每天花20分钟与家人朋友聊天");
						list.Add("参加沟通的课程或阅读有关沟通技巧的书");
					}
					break;
				case FType.PW:
					if (isChild) {
						list.Add("让孩子学会自主选择，培养独立的性格及责任感。如给孩子选择权，A 或B，让他自主选择，而非全全包办");
						list.Add("培养设下目标，努力达成的能力。如组织团队一起完成一件事情。例:让孩子自己筹备生日会，引导他多聆听别人的意见");
					} else {
						list.Add("习放松倾听别人说话，可以每天花20 分钟与家人朋友聊天");
						list.Add("参加沟通的课程或阅读有关沟通技巧的书");
					}
					break;

				// SA and TA share one case. RTA has a separate case further down with similar but
				// not identical text.
				case FType.SA:
				case FType.TA:
					if (isChild) {
						list.Add("在孩子犯错时，应当场纠正，但需就事论事。例如:孩子在公共场所大声喧嚷时，父母应就此事告知其适宜的行为准则");
						list.Add("让孩子学会自主选择，培养其独立的性格及责任感");
						list.Add("多鼓励孩子去与朋友一起学习、玩耍");
						list.Add("处罚或奖赏时，应清楚的让其知道原因");
					} else {
						list.Add("多参加探险活动，提升冒险的能力");
						list.Add("多看各种书籍，提升自身视野");
						list.Add("主动积极与人沟通，提升人际交往时的主动性");
					}
					break;
				case FType.PE:
					if (isChild) {
						list.Add("鼓励孩子多参加社团活动，并争取担当领导的角色");
						list.Add("从小培养孩子的使命感和责任感");
						list.Add("让孩子学会自主选择，培养其独立的性格及责任感");
					} else {
						list.Add("对参加团体活动，争取在活动中但当领导的角色");
						list.Add("与人交往中，做敢于承担责任者");
						list.Add("多参加活动，结识各种朋友，开阔眼界");
					}
					break;
				
				case FType.RL:
					if (isChild) {
						list.Add("引导孩子看到不同人有不同的人际交往模式");
						list.Add("营造好的人际交往氛围，鼓励孩子主动结识新朋友");
						list.Add("培养孩子设下目标努力达成的能力，当结果很好时，给予孩子赞美或奖励");
					} else {
						list.Add("观察人与人交往的模式，选择自己最欣赏的一种模仿");
						list.Add("培养自己的情绪控制力，要发脾气时先按住，在内心数十下，并做深呼吸");
						list.Add("让目标更有具体且找到其中的价值和意义，加强执行和推动力。如，设定目标时要有截止日期，且将目标分解为长、中、短期，分步实现");
						list.Add("培养设下目标努力达成的能力。如组建团队一起完成一件事");
					}
					break;

				case FType.UL:
					if (isChild) {
						list.Add("营造好的人际交往氛围，鼓励孩子主动结识新朋友");
						list.Add("培养孩子设下目标努力达成的能力，当结果很好时，给予孩子赞美或奖励");
					} else {
						list.Add("定期主动地认识不同的朋友，并与老朋友保持联系");
						list.Add("培养自己的情绪控制力，要发脾气时先按住，在内心数十下，并做深呼吸");
						list.Add("让目标更有具体且找到其中的价值和意义，加强执行和推动力");
						list.Add("培养设下目标努力达成的能力。如组建团队一起完成一件事");
					}
					break;

				case FType.LW:
					if (isChild) {
						list.Add("鼓励孩子多参加社团活动，并争取担当领导的角色");
						list.Add("培养孩子的使命感和责任感");
						list.Add("灌输良好的价值观，鼓励孩子与人分享，学会欣赏他人");
						list.Add("坚持鼓励孩子每天睡前默诵“君子求诸己”500遍");
					} else {
						list.Add("对参加团体活动，争取在活动中担当领导的角色");
						list.Add("与人交往中，多用欣赏的眼光与语气");
						list.Add("多参加活动，结识各种朋友，开阔眼界");
						list.Add("每天睡前醒来时默诵“君子求诸己”每天不少于500遍，将对外在世界的挑剔转向自察与成长");
					}
					break;
				case FType.RTA:
					if (isChild) {
						list.Add("在孩子犯错时，应当场纠正，但需就事论事。例如:孩子在公共场所大声喧嚷时，父母应就此事告知其适宜的行为准则");
						list.Add("有时可以用激将法的方式，鼓励孩子突破");
						list.Add("多鼓励孩子进行创新性活动");
						list.Add("处罚或奖赏时，应清楚的让其知道原因");
					} else {
						list.Add("多参加探险活动，提升冒险的能力");
						list.Add("多参加创意类活动，提高创新力");
						list.Add("主动积极与人沟通，提升人际交往时的主动性");
					}
					break;
				// Types not listed for index 0, such as RPE, fall here and return the empty list.
				default:
					break;
				}
			} else if (fingerIndex == 5) {
				// The index 5 switch has a case for RPE but none for PW, so PW returns an empty
				// list at this index.
				switch (type) {
				case FType.DL:
				case FType.CPW:
					if (isChild) {
						list.Add("对这种爱好广泛的孩子，小时候，要尽可能让其接触多彩世界，可以为其长大后做决定提供参考。例：可让其多上几个兴趣班，但青春期时让他自己选择一到两个最感兴趣的，培养专长");
						list.Add("培养孩子独立自主的性格及责任感。例：可带孩子去旅行，让孩子自己做旅行攻略，并多创造孩子自主解决问题的机会");
						list.Add("让孩子对目标进行分级，重要的目标，集中精力完成，然后开始下一个目标");
					} else {
						list.Add("培养高效抉择能力。例：根据具体事情，规定做决定的时限，在时限内，充分发挥自己多元思考的优势，把每个细节考虑清楚，权衡利弊；时限到，必须做出决定，且一旦决定，立即行动，减少犹豫时间");
						list.Add("帮助自己准确的找到自己的位置及方向：例如，可以经常自问：“我希望如何”，“我现在是在哪儿”，“我应该去哪里”等问题");
						list.Add("对目标进行分级，重要的目标，集中精力完成，然后开始下一个目标");
					}
					break;

				// For an adult reader, SW and CW get three listening and communication exercises.
				case FType.SW:
				case FType.CW:
					if (isChild) {
						list.Add("让孩子多进行聆听。例：每天用二十分钟的时间听家人和朋友的分享");
						list.Add("从小要引导孩子学会分享，懂得从不同角度看事情。例：给孩子阅读情商类的漫画书，在生活中多引导孩子多角度思考");
						list.Add("让孩子学会自主选择，培养其独立的性格及责任感。例：给孩子选择权，A或B，让他自主选择，而非全权包办");
					} else {
						list.Add("学会放下头脑，用心聆听。例：每天用二十分钟的时间听家人说话，练习聆听技巧");
						list.Add("学习从对方的角度出发去考虑事情。例如：在每次生气的时候，在觉得错误都是对方造成的时候，多进行换位思考，看看对方的真实初衷");
						list.Add("在保持自我立场的同时，学习沟通技巧，懂得沟通的艺术。例：参加沟通的课程或阅读有关沟通技巧的书");
					}
					break;

				case FType.SA:
				case FType.TA:
					if (isChild) {
						list.Add("在孩子的成长关键期，应尽量给予多元化又有针对性的培养，会对其将来会有很大帮助。例：如果是在肢体律动有零到无限的潜质，则针对此方面，可以让其尝试跳舞、体操等运动，激发其潜能");
						list.Add("让孩子多做家务，在劳动中启发孩子。例：让孩子在洗碗的同时听音乐，教给其统筹兼顾的方法");
						list.Add("让孩子学会自主选择，培养独立的性格及责任感。例：给孩子选择权，A或B，让他自主选择，而非全权包办");
					} else {
						list.Add("多参加探险活动，提升冒险的能力。例:去一个陌生城市，完全不做规划，做一次随性的旅行");
						list.Add("多尝试新鲜事物，遇到新问题，不要急于行动，事先思考清楚。例：尝试不同风格衣服、食物");
						list.Add("不断自我肯定，通过自我暗示对远景充满乐观，多做正面的自我评估以加强信心。例：每天早晨在自己刚刚苏醒的时刻，饱含深情对自己说十遍：我爱我自己，我爱我自己……");
					}
					break;
				case FType.PE:
					if (isChild) {
						list.Add("鼓励孩子多读书、多写下自己的想法，定期与孩子交流，帮助其学会梳理自己的想法");
						list.Add("家长多引导孩子与愿意欣赏别人优点的人在一起，远离具批判性的人");
						list.Add("从小培养孩子的使命感和责任感。例：从小可以根据其自身兴趣，为其树立一个榜样");
						list.Add("让孩子学会自主选择，培养其独立的性格及责任感。例：给孩子选择权，A或B，让他自主选择，而非全权包办");
					} else {
						list.Add("思考并清晰自己的目标，避免因思虑过多让自己找不到方向。例：可多进行静心活动，去感受内心真正想要的目标");
						list.Add("多阅读各类书籍，加强自己的思考能力");
						list.Add("成人可以多与愿意欣赏别人优点的人在一起，远离具批判性的人");
					}
					break;
					
				case FType.RL:
					if (isChild) {
						list.Add("对孩子有纪律的表现及坚持到底的执行力要多表扬");
						list.Add("多让孩子自己动手做事，培养好习惯和独立性。例：上学前，让孩子自己收拾书包");
						list.Add("引导孩子多阅读，多记录下自己的想法，尝试做一些艺术创作");
						list.Add("培养孩子设下目标，并努力达成的能力，当结果很好时，给予孩子赞美或奖励");
					} else {
						list.Add("成人可以多与愿意欣赏别人优点的人在一起，远离具批判性的人");
						list.Add("让目标更具体且找到其中的价值和意义，同时，加强执行力和推动力。例：设定目标时要有截止日期，并且将目标分解为长、中、短期，分步实现");
						list.Add("多阅读，多记录下自己的想法，尝试做一些艺术创作");
					}
					break;

				case FType.UL:
					if (isChild) {
						list.Add("对孩子有纪律的表现及坚持到底的执行力要多表扬");
						list.Add("多让孩子自己动手做事，培养好习惯和独立性。例：上学前，让孩子自己收拾书包");
						list.Add("引导孩子自己思考，并鼓励他坚守自己的立场");
						list.Add("培养孩子设下目标，并努力达成的能力，当结果很好时，给予孩子赞美或奖励");
					} else {
						list.Add("成人可以多与愿意欣赏别人优点的人在一起，远离具批判性的人");
						list.Add("让目标更具体且找到其中的价值和意义，同时，加强执行力和推动力。例：设定目标时要有截止日期，并且将目标分解为长、中、短期，分步实现");
						list.Add("学会保持自己的立场，对不同的观念要多进行分析思考。例如：不要轻易说“是”");
						list.Add("不要害怕冲突，学会有技巧的拒绝，例：可参加心理工作坊，提升自我价值，增强勇气");
					}
					break;

				case FType.LW:
					if (isChild) {
						list.Add("多赞美和鼓励孩子，让孩子树立正面的自我形象，使他明白赞美与欣赏的意义");
						list.Add("多引导孩子看名人传记、人文、哲学等书籍，借以启发孩子思考、自我反省及调整情绪");
						list.Add("从小培养孩子的使命感和责任感。例：从小可以根据其自身兴趣，为其树立一个榜样");
						list.Add("让孩子学会自主选择，培养其独立的性格及责任感。例：给孩子选择权，A或B，让他自主选择，而非全权包办");
						list.Add("坚持鼓励孩子每天睡前默诵“君子求诸己”500遍");
					} else {
						list.Add("思考并清晰自己的目标后，应付诸于行动");
						list.Add("多阅读各类书籍，加强自己的思考能力");
						list.Add("成人可以多与愿意欣赏别人优点的人在一起，远离具批判性的人");
						list.Add("每天睡前醒来时默诵“君子求诸己”每天不少于500遍，将对外在世界的挑剔转向自察与成长");
					}
					break;
				// RTA repeats the SA/TA text at this index, in both the child and the adult
				// branch.
				case FType.RTA:
					if (isChild) {
						list.Add("在孩子的成长关键期，应尽量给予多元化又有针对性的培养，会对其将来会有很大帮助。例：如果是在肢体律动有零到无限的潜质，则针对此方面，可以让其尝试跳舞、体操等运动，激发其潜能");
						list.Add("让孩子多做家务，在劳动中启发孩子。例：让孩子在洗碗的同时听音乐，教给其统筹兼顾的方法");
						list.Add("让孩子学会自主选择，培养独立的性格及责任感。例：给孩子选择权，A或B，让他自主选择，而非全权包办");
					} else {
						list.Add("多参加探险活动，提升冒险的能力。例:去一个陌生城市，完全不做规划，做一次随性的旅行");
						list.Add("多尝试新鲜事物，遇到新问题，不要急于行动，事先思考清楚。例：尝试不同风格衣服、食物");
						list.Add("不断自我肯定，通过自我暗示对远景充满乐观，多做正面的自我评估以加强信心。例：每天早晨在自己刚刚苏醒的时刻，饱含深情对自己说十遍：我爱我自己，我爱我自己……");
					}
					break;

				case FType.RPE:
					if (isChild) {
						list.Add("鼓励孩子多读书、多写下自己的想法，定期与孩子交流，帮助其学会梳理自己的想法");
						list.Add("家长多引导孩子与愿意欣赏别人优点的人在一起，远离总爱批评、指责、抱怨的人");
						list.Add("从小培养孩子的使命感和责任感。例：从小可以根据其自身兴趣，为其树立一个榜样");
						list.Add("让孩子学会自主选择，培养其独立的性格及责任感。例：给孩子选择权，A或B，让他自主选择，而非全权包办");
					} else {
						list.Add("思考并清晰自己的目标，避免因思虑过多让自己找不到方向。例：可多进行静心活动，去感受内心真正想要的目标");
						list.Add("多阅读各类书籍，加强自己的思考能力");
						list.Add("成人可以多与愿意欣赏别人优点的人在一起，远离具批判性的人");
					}
					break;
				// Unmatched types, PW included, leave the list empty.
				default:
					break;
				}
			}
			return list;
		}



		/// <summary>
		/// This overload takes no FType, so the advice is the same for every type. It can sit
		/// alongside the type-specific overload in a report. Index 0 gives six child strings or ten
		/// adult strings, index 5 gives ten of each, and any other index gives none.
		/// </summary>
		public static List<String> TypeSuggestion(int fingerIndex, Boolean isChild)
		{
			List<String> list = new List<String>();
			// Index 0 advice is about social and group activity, split by isChild just like in the
			// typed overload.
			if (fingerIndex == 0) {
				if (isChild) {
					list.Add("多参与团体活动或游戏(如生日聚会、新年聚会等)");
					list.Add("多参加冬令营、夏令营等拓展活动");
					list.Add("争取成为团体的干部或班委会成员，并把握发言机会");
					list.Add("父母多与孩子沟通，耐心的听他们讲学校里发生的事情，从中了解孩子现在的人际关系状况");
					list.Add("通过讲故事的方式，将如何与人相处的技巧潜移默化教给孩子");
					list.Add("从小灌输良好的价值观，鼓励孩子与人分享，让其生命充满意义");
				} else {
					list.Add("根据兴趣，加入一些团体，并定期参加团体活动（如心理沙龙、驴友组织、英语小组等），结交新朋友");
					list.Add("保持开放的心态，在公共场合可积极主动与人互动");
					list.Add("将自己的各种通讯录分门别类(亲戚，朋友，同学，商界上朋友等)，并经常有针对性的与他们联系");
					list.Add("以团体的方式(读书会、分享会等)进行学习");
					list.Add("多阅读开拓人际、社交礼仪的书籍，并勇于向人请教");
					list.Add("多参加拓展训练");
					list.Add("多参加宗教、慈善机构或服务性团体(例如环保组织、义工联盟等)");
					list.Add("每天花10－20分钟练习聆听的技巧");
					list.Add("注意学习节目主持人和嘉宾如何交流");
					list.Add("加强人际互动技巧(学习如何要求，表达，聆听，多赞美，多鼓励等)");
				}
			} else if (fingerIndex == 5) {
				if (isChild) {
					list.Add("当孩子们发生冲突时，可以用做游戏的方式，让孩子重演一次纠纷，并与孩子讨论除了争吵外，是否有其他解决情绪的方法，让孩子自我反省");
					list.Add("在孩子发展关键期，注重孩子不同能力的培养：例：在0-5岁，肢体律动及操控的关键期，培养孩子运动技能");
					list.Add("了解孩子在不同发展阶段的心理状态，接纳孩子在不同阶段的表现：例：0－2岁，是孩子明白客体永恒性，即事物不在眼前，并不意味着不存在的阶段，此阶段孩子会有扔东西的表现。2－5岁：是孩子开始以自我为中心，需要确认自己的存在，有羞愧和占有欲的阶段，此阶段孩子会有倾向说不的表现。");
					list.Add("和孩子一起规划未来:“今后应该做怎样的人？”，“想从事什么职业”，“为了实现自己的目标应该怎么做”，“哪些工作有意思”等");
					list.Add("多引导孩子看名人传记、人文、哲学等书籍，借以启发孩子思考、自我反省及调整情绪");
					list.Add("引导孩子养成写日记、作笔记等习惯，并持续保持这种习惯");
					list.Add("多赞美和鼓励孩子，让孩子形成正面的自我形");
					list.Add("让孩子学习如何更有效的设定短、中和长期目标，并时常检查进展");
					list.Add("多引导孩子与积极向上、有正能量的朋友交往");
					list.Add("引导孩子如何拟定计划并有效执行");
				} else {
					list.Add("多看名人传记、人文、哲学等书籍，借以启发思考、自我反省及调整情绪");
					list.Add("看问题时不要陷在具体的事情里，可多站在宏观的角度思考，如：因某事生气时，可以设想：再过几个月或几年，还会有这样的情绪吗？");
					list.Add("养成写日记、作笔记等习惯，并持续保持这种习惯");
					list.Add("多参加自我探索、心理学、哲学等方面的课程");
					list.Add("多进行静心或冥想等活动，并养成每天自我反省的习惯");
					list.Add("设定年度目标，并将此目标分解为：年、月、周及日的具体目标和行动计划");
					list.Add("多进行自我鼓励、自我暗示，且用正面词句评价自己，例：可多听潜意识CD");
					list.Add("有负面情绪时，可以做一些自己感兴趣的事情，当全身心投入一件事时，不良情绪就会被分散");
					list.Add("多与积极向上、富有正能量的朋友交往");
					list.Add("在大脑中不断勾勒自己健康、成功的形象，使之更清晰具体");
				}
			}

			// An index other than 0 or 5 reaches this return with nothing added, so the caller
			// gets an empty list and not null.
			return list;
		}
	}
}
